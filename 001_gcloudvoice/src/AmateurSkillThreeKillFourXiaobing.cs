using UnityEngine;
using ViGame.Manager;
using ViLib;

/// <summary>
/// Teaches skill 3 against four soldiers placed at the corners 1500 units out. Only skill 3 is
/// enabled, its button is highlighted, and area hint 30 is shown.
/// </summary>
public class AmateurSkillThreeKillFourXiaobing : AmateurFuncSkillKillMission
{
    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override bool IsShowGuideMask()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        PlayerController.Instance.Player.CloseAutoAtkDetector();
        HP = 200000;
        AddUnit(20031, UnitNature.SOLDIER, true, true, new ViInt3(1500, 0, 1500), new ViInt3(1500, 0, -1500), new ViInt3(-1500, 0, 1500), new ViInt3(-1500, 0, -1500));
        SetIsHaveSkillCD(false);
        EnableSkillOnly(3);
        // Despite its name, skillOne holds the skill 3 button object here.
        GameObject skillOne = SpellWindow.SpellHint3.gameObject;
        ShowHighlighter(skillOne.GetComponent<UISprite>(), 256, 256, true);
        SpellHintController.Instance.ShowAreaHint(30);
    }

    /// <summary>
    /// Unlike its sibling steps, this click casts nothing: it only restores movement and attack and
    /// clears the step.
    /// </summary>
    protected override void ClickHandler()
    {
        EnableMoveAtk();
        Clear();
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        SetIsHaveSkillCD(true);
        EnableAllSkill();
        SpellHintController.Instance.HideAreaHint();
    }
}
