using UnityEngine;
using ViGame.Manager;
using ViLib;
using Vector3 = UnityEngine.Vector3;

/// <summary>
/// Teaches skill 1 against three soldiers. Initialize disables auto-attack detection, turns
/// cooldowns off, enables only skill 1, shows a "click here" marker on its button and shows area
/// hint 1. The first press of skill 1 hides the marker. A click casts skill 1 and completes the
/// step, and completion restores movement, cooldowns, all skills, opacity and the area hint.
/// </summary>
public class AmateurSkillOneKillThreeXiaobing : AmateurFuncSkillKillMission
{
    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        PlayerController.Instance.Player.CloseAutoAtkDetector();
        HP = 50000;
        AddUnit(20031, UnitNature.SOLDIER, true, true, new ViInt3(1500, 0, 1500), new ViInt3(1500, 0, 800), new ViInt3(800, 0, 1500));
        SetIsHaveSkillCD(false);
        EnableSkillOnly(1);
        GameObject skillOne = SpellWindow.SpellHint1.gameObject;
        Vector3 pos = AmateurBaseScript.GetUIRelativePosition(skillOne.transform.position);
        AmateurManager.Instance.Guide.WindowScript.ShowClickHere(pos);
        // The press callback is hooked after the marker is shown, so the first press can hide it.
        RegisterCallback();
        SpellHintController.Instance.ShowAreaHint(1);
    }

    private void RegisterCallback()
    {
        SpellWindow.SpellHint1.OnSpellPressingCallback += _OnSpellPress;
    }

    private void UnRegisterCallback()
    {
        SpellWindow.SpellHint1.OnSpellPressingCallback -= _OnSpellPress;
    }

    private void _OnSpellPress(int t0)
    {
        AmateurManager.Instance.Guide.WindowScript.HideClickHere();
        UnRegisterCallback();
    }


    protected override void ClickHandler()
    {
        InvokeSpell(1);
        CompleteHandler();
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        // Calling the press handler here hides the marker even if skill 1 was never pressed.
        // Removing a delegate that is not attached leaves the event unchanged, so a second unhook
        // does no harm.
        _OnSpellPress(1);
        EnableMoveAtk();
        Clear();
        SetIsHaveSkillCD(true);
        EnableAllSkill();
        SetBackgroundTransparency(EOpacityLadder.Transparent);
        SpellHintController.Instance.HideAreaHint();
    }
}
