/*
 * Sets up a step where four soldiers spawn at the diagonal corners around the player and only
 * skill 1 is usable, with its button highlighted. A click casts skill 1 and releases the player,
 * and completion restores cooldowns and all skills.
 */
using UnityEngine;
using ViGame.Manager;
using ViLib;

public class AmateurSeniorSkillOneKillFourXiaobing : AmateurFuncSkillKillMission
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
        HP = 5000;
        AddUnit(20031, UnitNature.SOLDIER, true, true, new ViInt3(1000, 0, 1000), new ViInt3(1000, 0, -1000), new ViInt3(-1000, 0, 1000), new ViInt3(-1000, 0, -1000));
        SetIsHaveSkillCD(false);
        EnableSkillOnly(1);
        GameObject skillOne = SpellWindow.SpellHint1.gameObject;
        
        ShowHighlighter(skillOne.GetComponent<UISprite>(), 256, 256, true);
    }

    protected override void ClickHandler()
    {
        InvokeSpell(1);
        EnableMoveAtk();
        Clear();
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        SetIsHaveSkillCD(true);
        EnableAllSkill();
        SetBackgroundTransparency(EOpacityLadder.Transparent);
        SpellHintController.Instance.HideAreaHint();
    }
}
