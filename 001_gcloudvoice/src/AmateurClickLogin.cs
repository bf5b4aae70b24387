/*
 * Highlights the login button and completes through the base click handling after logging an
 * error-level line. If the button is missing, the guide is force-stopped.
 */
using UnityEngine;

public class AmateurClickLogin : AmateurBaseScript
{
    protected override void ClickHandler()
    {
        Debug.LogError("Your stink hand touched me!");
        base.ClickHandler();
    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        GameObject skill = GameObject.Find("UI Root/UILoginWindow/LoginBtn");
        if (skill == null)
        {
            ForceStopAmateur();
            return;
        }
        UISprite sp = skill.GetComponent<UISprite>();
        ShowHighlighter(sp, 256, 256, true, null);
    }
}
