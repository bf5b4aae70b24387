/*
 * Highlights the shop window's close button. After the base completion it calls
 * DispatchUIEventIfNotClick. If the button is missing, the guide is force-stopped.
 */
using UnityEngine;

public class AmateurClickShopClose : AmateurBaseScript
{
    public override void CompleteHandler()
    {
        base.CompleteHandler();
        DispatchUIEventIfNotClick();
    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        GameObject btn = GameObject.Find("UI Root/UISpaceItemWindow/CloseBtn");
        if (btn == null)
        {
            ForceStopAmateur();
            return;
        }
        UISprite sp = btn.GetComponent<UISprite>();
        ShowHighlighter(sp, 256, 256, true, null);
    }
}
