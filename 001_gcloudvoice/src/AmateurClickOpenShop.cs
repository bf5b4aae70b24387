/*
 * Highlights the quick-chat shop button. On click it clears the highlight and completes after a
 * delay set by Param0. If the shop view's window script is null, Initialize opens and closes the
 * view once first.
 */
using UnityEngine;

/*
打开商店
有时候需要打开商店后2秒，引导手消失
*/
public class AmateurClickOpenShop : AmateurBaseScript
{
    SpaceItemViewController itemController;
    
    protected override void ClickHandler()
    {
        SetBackgroundTransparency(EOpacityLadder.Standard);
        HideSpecialTip();
        Clear();
        // A Param0 above 10 counts hundredths of a second: 300 calls CompleteAfter3S after 3 s,
        // which also closes the shop window. Any other value completes after 0.5 s.
        if (currentConf.Param0 > 10)
        {
            this.Invoke("CompleteAfter3S", currentConf.Param0 / 100f);
        }
        else
        {
            DelayComplete(0.5f);
        }
    }

    public override bool IsTimeOutSkip()
    {
        return false;
    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        itemController = ViewControllerManager.ViewGameManager.GetViewController<SpaceItemViewController>();
        if (itemController.WindowScript == null)
        {
            itemController.Open();
            itemController.Close();
        }

		GameObject shopBtn = GameObject.Find("UI Root/UIQuickChatWindow/UIWidget/ShopBtn");
        if (shopBtn == null)
        {
            ForceStopAmateur();
            return;
        }

        var sp = shopBtn.GetComponent<UISprite>();
		ShowHighlighter(sp, 128, 128, true, null);
    }

    private void CompleteAfter3S()
    {
        ViewControllerManager.ViewGameManager.Close(UiEnum.ViewSpaceItemWindow);
        CompleteHandler();
    }
}
