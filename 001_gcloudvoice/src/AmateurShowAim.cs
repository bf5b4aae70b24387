/*
 * Sets the guide window's aim text from the step's title, or closes the guide if the title is
 * empty, then completes at once.
 */
using UnityEngine;

public class AmateurShowAim : AmateurBaseScript
{
    protected override bool IsDelegateSpecialTip()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();

        if (!string.IsNullOrEmpty(currentConf.szTitle))
        {
            AmateurManager.Instance.Guide.Open();
            AmateurManager.Instance.Guide.WindowScript.ShowAim(currentConf.szTitle);
        }
        else
        {
            AmateurManager.Instance.Guide.Close();
        }
        CompleteHandler();
    }
}
