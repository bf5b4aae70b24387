/*
 * Highlights the first recommended quick-buy entry under the shop button. After the base
 * completion it calls DispatchUIEventIfNotClick. If the entry is missing, the guide is
 * force-stopped.
 */
using UnityEngine;

/*
点击快捷购买推荐
*/
public class AmateurClickQuickBuy : AmateurBaseScript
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
        GameObject tuijian = GameObject.Find("UI Root/UIQuickChatWindow/UIWidget/ShopBtn/RecommendRoot/TuiJianTemplate1");
        if (tuijian == null)
        {
            ForceStopAmateur();
            return;
        }

        UISprite sp = tuijian.GetComponent<UISprite>();
        ShowHighlighter(sp, 256, 256, true, null);
    }
}
