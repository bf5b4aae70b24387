/*
 * Highlights the ready button of the play-game window, without the guide mask, and completes
 * through the base click handling. If the button is missing, the guide is force-stopped.
 */
using UnityEngine;

public class AmateurClickStart3V3 : AmateurBaseScript
{
    protected override void ClickHandler()
    {
        base.ClickHandler();
    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        GameObject ready = GameObject.Find("UI Root/UIPlayGameWindow/Texture/ReadyButton");
        if (ready == null)
        {
            ForceStopAmateur();
            return;
        }
        UISprite sp = ready.GetComponent<UISprite>();
        ShowHighlighter(sp, 256, 256, true, null);
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }
}
