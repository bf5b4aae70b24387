using UnityEngine;
using ViGame;
using ViGame.Manager;
using ViLib;

/// <summary>
/// Guides the player in aiming a directional skill at a hero target. Initialize adds an
/// AmateurFuncMoveSpell component and configures it from the step's parameters: Param0 picks the
/// spell controller, Param1 and Param2 set the angle range, and Param3 sets the lerp mode. It then
/// hooks that controller's press and release events and spawns a 5000-HP hero. The first press
/// destroys the component. Completion restores cooldowns, unhooks and destroys the component if it
/// still exists.
/// </summary>
public class AmateurShowMoveSpell :  AmateurFuncSkillKillMission
{
    AmateurFuncMoveSpell com = null;
    private SpellJoystic spellHandler = null;
    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    protected override bool IsLockPlayerMove()
    {
        return true;
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        SetIsHaveSkillCD(true);
        UnRegisterEventCallback();
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        GameObject pGameObject = AmateurManager.Instance.gameObject;
        com = pGameObject.AddComponent<AmateurFuncMoveSpell>();
        // spellHandler is kept in a field so the callbacks can still be unhooked after the
        // component has been destroyed on press.
        spellHandler = com.GetSpellControllor(currentConf.Param0);
        com.SetAngleRange(currentConf.Param1, currentConf.Param2);
        com.SetLerpWay(currentConf.Param3);
        SetIsHaveSkillCD(false);
        RegisterEventCallback();
        PlayerController.Instance.Player.CloseAutoAtkDetector();
        HP = 5000;
        AddUnit(10040, UnitNature.HERO, true, true, new ViInt3(2500, 0, 2500));
        SetIsHaveSkillCD(false);
        

    }

    private void RegisterEventCallback()
    {
        // Each handler is combined ahead of the existing delegates, so it runs first.
        spellHandler.OnSpellPressingCallback = new UIDelegate.Dele<int>(_OnSpellPress) + spellHandler.OnSpellPressingCallback;
        spellHandler.OnSpellReleasedCallback = new UIDelegate.Dele<int>(_OnSpellRelease) + spellHandler.OnSpellReleasedCallback;
        spellHandler.OnSpellReleasedAngleCallBack = new UIDelegate.Dele<int, float>(_OnSpellReleaseAngle) + spellHandler.OnSpellReleasedAngleCallBack;
        spellHandler.OnSpellReleasedPosCallBack = new UIDelegate.Dele<int, ViVector3>(_OnSpellReleasePos) + spellHandler.OnSpellReleasedPosCallBack;
    }
    private void UnRegisterEventCallback()
    {
        spellHandler.OnSpellPressingCallback -= _OnSpellPress;
        spellHandler.OnSpellReleasedCallback -= _OnSpellRelease;
        spellHandler.OnSpellReleasedAngleCallBack -= _OnSpellReleaseAngle;
        spellHandler.OnSpellReleasedPosCallBack -= _OnSpellReleasePos;
        if (null != com)
            Destroy(com);
    }

    /// <summary>
    /// The press destroys the guide component, but the callbacks stay hooked until CompleteHandler
    /// removes them.
    /// </summary>
    private void _OnSpellPress(int t0)
    {
        if (null != com)
            Destroy(com);
    }

    private void _OnSpellReleasePos(int index, ViVector3 pos)
    {
        _OnSpellRelease(index);
    }
    private void _OnSpellReleaseAngle(int index, float angle)
    {
        _OnSpellRelease(index);
    }

    /// <summary>
    /// All release variants lead here, and this handler takes no action.
    /// </summary>
    private void _OnSpellRelease(int index)
    {
        
    }
}
