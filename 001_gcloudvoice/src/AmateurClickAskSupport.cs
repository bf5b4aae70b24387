/*
 * Shows the click-here hint flipped on both axes, without the guide mask or click delegation, and
 * finishes when the sign-released callback fires. Before the base completion, CompleteHandler
 * unregisters callbacks and hides the hint. OnPress hides the hint on each press and, on
 * press-down, sets it to flip on X only.
 */
using UnityEngine;

/*
新手引导第二段自动点击请求援助按钮, 过程被禁止;
通过点击外部区域可以中断该流程
*/
public class AmateurClickAskSupport : AmateurBaseScript
{
    /// <summary>
    /// Set by the sign-released callback after completion; OnPress reads it on release.
    /// </summary>
    private bool hasComplete = false;

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        RegisterEventCallback();
        AmateurManager.Instance.Guide.WindowScript.SetClickHereFlipType(UIFlipTye.FlipXY);
    }

    protected override void ClickHandler()
    {
        base.ClickHandler();
    }

    public override void CompleteHandler()
    {
        UnregisterAllCallback();
        AmateurManager.Instance.Guide.WindowScript.HideClickHere();
        
        base.CompleteHandler();
    }

    protected void RegisterEventCallback()
    {
    }
    protected void UnregisterAllCallback()
    {
    }

    private void OnPress(GameObject go, bool state)
    {
        AmateurManager.Instance.Guide.WindowScript.HideClickHere();
        if (state)
        {
            AmateurManager.Instance.Guide.WindowScript.SetClickHereFlipType(UIFlipTye.FlipX);
        }
        if (!state && !hasComplete)
        {
        }
    }

    private void _OnSignReleasedCallback(int idx, string value)
    {
        Debug.Log(idx);
        CompleteHandler();
        // The flag is raised only after CompleteHandler has returned.
        hasComplete = true;
    }

    private void _OnChatReleasedCallback(int idx, string value)
    {
    }
}
