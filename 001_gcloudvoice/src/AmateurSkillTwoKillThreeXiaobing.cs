using UnityEngine;
using ViGame.Manager;
using ViLib;

/// <summary>
/// Teaches skill 2 against three soldiers with 10000 HP. Only skill 2 is enabled and its button is
/// highlighted. A click casts skill 2 and frees the player, and completion restores cooldowns and
/// all skills.
/// </summary>
public class AmateurSkillTwoKillThreeXiaobing : AmateurFuncSkillKillMission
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
        HP = 10000;
        AddUnit(20031, UnitNature.SOLDIER, true, true, new ViInt3(1500, 0, 1500), new ViInt3(1500, 0, 800), new ViInt3(800, 0, 1500));
        SetIsHaveSkillCD(false);
        EnableSkillOnly(2);
        // skillOne holds the skill 2 button object here.
        GameObject skillOne = SpellWindow.SpellHint2.gameObject;
        ShowHighlighter(skillOne.GetComponent<UISprite>(), 256, 256, true);
    }

    protected override void ClickHandler()
    {
        InvokeSpell(2);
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
