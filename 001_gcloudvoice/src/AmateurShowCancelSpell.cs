using UnityEngine;
using ViLib;

/// <summary>
/// Guides the player through cancelling a spell. Initialize adds an AmateurFuncCancelSpell
/// component to the manager object, turns skill cooldowns off and hooks skill 2's press and release
/// callbacks. Pressing turns the component off. A release over the cancel area completes the step;
/// any other release turns the component back on. Completion unhooks the callbacks, destroys the
/// component and restores cooldowns.
/// </summary>
public class AmateurShowCancelSpell :  AmateurBaseScript
{
    AmateurFuncCancelSpell com = null;

    protected override bool IsLockPlayerMove()
    {
        return true;
    }

    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        UnRegisterEventCallback();
        SetIsHaveSkillCD(true);
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        GameObject pGameObject = AmateurManager.Instance.gameObject;
        com = pGameObject.AddComponent<AmateurFuncCancelSpell>();
        SetIsHaveSkillCD(false);
        RegisterEventCallback();
    }

    private void RegisterEventCallback()
    {
        // Each handler is combined in front of any existing delegate, so it runs before the
        // handlers already attached.
        SpellWindow.SpellHint2.OnSpellPressingCallback = new UIDelegate.Dele<int>(_OnSpellPress) + SpellWindow.SpellHint2.OnSpellPressingCallback;
        SpellWindow.SpellHint2.OnSpellReleasedCallback = new UIDelegate.Dele<int>(_OnSpellRelease) + SpellWindow.SpellHint2.OnSpellReleasedCallback;
        SpellWindow.SpellHint2.OnSpellReleasedAngleCallBack = new UIDelegate.Dele<int, float>(_OnSpellReleaseAngle) + SpellWindow.SpellHint2.OnSpellReleasedAngleCallBack;
        SpellWindow.SpellHint2.OnSpellReleasedPosCallBack = new UIDelegate.Dele<int, ViVector3>(_OnSpellReleasePos) + SpellWindow.SpellHint2.OnSpellReleasedPosCallBack;
    }

    /// <summary>
    /// Removing the handlers one by one keeps the other delegates on SpellHint2 in place; the
    /// helper component is destroyed here as well.
    /// </summary>
    private void UnRegisterEventCallback()
    {
        SpellWindow.SpellHint2.OnSpellPressingCallback -= _OnSpellPress;
        SpellWindow.SpellHint2.OnSpellReleasedCallback -= _OnSpellRelease;
        SpellWindow.SpellHint2.OnSpellReleasedAngleCallBack -= _OnSpellReleaseAngle;
        SpellWindow.SpellHint2.OnSpellReleasedPosCallBack -= _OnSpellReleasePos;
        if (null != com)
            Destroy(com);
    }

    private void _OnSpellPress( int t0)
    {
        if (null!= com)
            com.enabled = false;
    }

    /// <summary>
    /// The position and angle release variants both funnel into _OnSpellRelease, so all release
    /// paths share one outcome.
    /// </summary>
    private void _OnSpellReleasePos(int index , ViVector3 pos)
    {
        _OnSpellRelease(index);
    }
    private void _OnSpellReleaseAngle(int index, float angle)
    {
        _OnSpellRelease(index);
    }

    private void _OnSpellRelease(int index)
    {
        // Releasing over the cancel button ends the step; any other release switches the guide
        // component back on so the player can try again.
        if (SpellWindow.IsCancelSkill)
        {
            Debug.Log("在取消 按钮上");
            CompleteHandler();
        }
        else
        {
            com.enabled = true;
        }
        
    }

}
