using UnityEngine;
using ViGame.Manager;
using ViLib;

/// <summary>
/// Teaches the basic attack against one soldier. Only skill 0 is enabled, and the attack button is
/// highlighted together with area hint 30.
/// </summary>
public class AmateurSkillZeroKillOneXiaobing : AmateurFuncSkillKillMission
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
        HP = 200000;
        AddUnit(20031, UnitNature.SOLDIER, true, true, new ViInt3(1500, 0, 1500));
        SetIsHaveSkillCD(false);
        EnableSkillOnly(0);
        // Skill 0 corresponds to the attack button, so that is the control that gets highlighted.
        GameObject skillOne = SpellWindow.AttackHint.gameObject;
        ShowHighlighter(skillOne.GetComponent<UISprite>(), 256, 256, true);
        SpellHintController.Instance.ShowAreaHint(30);
    }

    protected override void ClickHandler()
    {
        // Movement and attack are re-enabled before skill 0 is invoked.
        EnableMoveAtk();
        InvokeSpell(0);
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
