/*
 * Highlights the buy button of the shop window, read from SpaceItemViewController's window script.
 * Completion runs the base handler, then DispatchUIEventIfNotClick.
 */
using UnityEngine;
/*
1. 传参对应技能ID 当前与技能图标ID id 一致
*/
public class AmateurClickShopBuyItem : AmateurBaseScript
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
        UISpaceItemWindow win = ViewControllerManager.ViewGameManager.GetViewController<SpaceItemViewController>().WindowScript;
        GameObject btn = win.BuyBtn.gameObject;
        if (btn == null)
        {
            ForceStopAmateur();
            return;
        }
        UISprite sp = btn.GetComponent<UISprite>();
        ShowHighlighter(sp, 256, 256, true, null);
    }
}
