/*
 * Runs the in-match item shop. On open it starts a one-second timer that refreshes gold and
 * prices, and it registers two unit events that refresh the bag. Buy and sell buttons send
 * requests through CellPlayerRakNetInvoker; the bag and gold views are refreshed from those
 * events, not from the button handlers. Closing detaches both events and the timer.
 */
using System;
using UnityEngine;

public class SpaceItemViewController : ViewController
{
    #region 窗体特性

    public UISpaceItemWindow WindowScript
    {
        get
        {
            return GetScript<UISpaceItemWindow>();
        }
    }
    #endregion
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_SpaceItem;
        return base.Start();
    }

    #region Overide Function

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        GameUnit localUnit = PlayerController.Instance.Player;

        _timer.SetSpan(1000);
        _timer.Attach(_UpdateGold);
        WindowScript.Init();
        // An immediate refresh fills in gold and prices after Init instead of waiting for the
        // first timer tick.
        _UpdateGold(0);

        _buyItemEvent = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnUpdateBagCallback));
        // Events 36 and 37 both route to OnUpdateBagCallback; the nodes are kept so
        // PrepareForClose can detach them.
        localUnit.EventHandler.Register(36, _buyItemEvent);

        _saleItemEvent = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnUpdateBagCallback));
        localUnit.EventHandler.Register(37, _saleItemEvent);
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();

        _buyItemEvent.Detach();
        _saleItemEvent.Detach();

        _timer.Detach();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();

        WindowScript.OnBuyBtnCallBack += _OnBuyBtnCallBack;
        WindowScript.OnSaleBtnCallBack += _OnSaleBtnCallBack;
        
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();

        WindowScript.OnBuyBtnCallBack -= _OnBuyBtnCallBack;
        WindowScript.OnSaleBtnCallBack -= _OnSaleBtnCallBack;
    }	
    #endregion

	#region Function
    void _UpdateGold(int deltaTime)
    {
        // Gold is integer-divided by 1000 before display, so 12345 shows as 12.
        int money = PlayerController.Instance.Player.Property.Gold/1000;

        WindowScript.BagStrorage.UpdatePlayerWealth(money);
        WindowScript.UpdateItemPrice();
    }

    void _OnBuyBtnCallBack(int itemID)
    {
        // The request is only sent when IsCanBuy allows it; otherwise the click does nothing.
        if (SpaceItemController.Instance.IsCanBuy(itemID))
        {
            CellPlayerRakNetInvoker.BuyItem(itemID);
        }
    }

    void _OnSaleBtnCallBack(int bagIdx)
    {
        // The bag index is cast to short for the request.
        CellPlayerRakNetInvoker.SaleItem((short)bagIdx);
    }

    void OnUpdateBagCallback(EventParam ep)
    {
        WindowScript.ShopItemDesPanel.SetPanelVisual(false);
        WindowScript.BagStrorage.UpdateBagItems();
        _UpdateGold(0);
    }
	#endregion

    #region member field

    EventNode _buyItemEvent;
    EventNode _saleItemEvent;

    VisualLodTickNode _timer = new VisualLodTickNode();
    #endregion
}
