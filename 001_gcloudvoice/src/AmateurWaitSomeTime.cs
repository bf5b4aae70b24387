using UnityEngine;

/// <summary>
/// Completes the step after a delay read from Param0.
/// </summary>
public class AmateurWaitSomeTime : AmateurBaseScript
{
    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        // The cast to float before dividing keeps the fraction: a Param0 of 2500 gives 2.5.
        float waittime = (float)currentConf.Param0/ 1000f;
        DelayComplete(waittime);
    }

    protected override bool IsDelegateClickEvent()
    {
        return false;
    }
}
