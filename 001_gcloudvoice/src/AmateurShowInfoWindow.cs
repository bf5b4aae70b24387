using UnityEngine;

/// <summary>
/// Shows the info frame and leaves the click to the base script, which treats it as a delegated
/// event.
/// </summary>
public class AmateurShowInfoWindow :  AmateurBaseScript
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
        ShowInfoFrame();
    }
}
