/*
 * Shows the banner and leaves the click to the base script, which treats it as a delegated event.
 */
using UnityEngine;

public class AmateurShowBanner :  AmateurBaseScript
{
    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override bool IsDelegateSpecialTip()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        ShowBanner();
    }
}
