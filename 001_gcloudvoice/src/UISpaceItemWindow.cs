/*
 * Runs the shop window, which has a shop list, a bag, an item description panel and a compose
 * panel. _curShopItemID holds the last selected item from any of these sources, and _curBagIdx
 * holds the last clicked bag slot. A shop or compose selection shows the buy button, while a bag
 * selection shows only the sell button. Prices shown are the stored values divided by 1000 with
 * integer division, for example 2500 shows as 2.
 */
using UnityEngine;

public class UISpaceItemWindow : UIBaseWindow
{
    public UIDelegate.Dele<int> OnBuyBtnCallBack;
    public UIDelegate.Dele<int> OnSaleBtnCallBack;

    public UISpaceItemPanel SpaceItemPanel;
    public UIShopItemDesPanel ShopItemDesPanel;

    public VisualSpaceBagItemStrorage BagStrorage;
    public UIComposeItemExPanel ComposePanel;

    public GameObject BuyBtn;
    public GameObject SaleBtn;

    /// <summary>
    /// Flipped by the compose button and decides whether the compose panel is shown.
    /// </summary>
    private bool _isOpenCompose = false;

    /// <summary>
    /// 0 means nothing is selected. A bag click also writes its item id here, so buying sends
    /// whichever item was selected last.
    /// </summary>
    private int _curShopItemID = 0;

    /// <summary>
    /// Set only by bag clicks, so selling uses the last clicked bag slot even after a shop item has
    /// been selected.
    /// </summary>
    private int _curBagIdx = 0;

    public override void Initialize()
    {
        base.Initialize();

        ComposePanel.Initialize();
        ShopItemDesPanel.Initialize();
        BagStrorage.Initialize();
        SpaceItemPanel.Initialize();

        // The shop list starts on the RECOMMEND mask.
        SpaceItemPanel.CurrentItemMask = SpaceItemAttachMask.RECOMMEND;
    }

    public void Init()
    {
        BagStrorage.UpdateBagItems();
        ShowItemInfo();
    }

    private void SetBuySaleBtnsVisiable(bool visiableBuy, bool visiableSale)
    {
        UIHelp.UpdateObjectVisible(BuyBtn, visiableBuy);
        UIHelp.UpdateObjectVisible(SaleBtn, visiableSale);
    }


    private void ShowItemInfo()
    {
        //>>当前没选择Item
        if(_curShopItemID == 0)
        {
            ShopItemDesPanel.Hide();
            return;
        }

        SpaceItemStruct spaceItemData = ViSealedDB<SpaceItemStruct>.Data(_curShopItemID);
        if (spaceItemData == null) return;

        //能买 隐藏卖按钮 买按钮
        bool isCanBuyItem = SpaceItemController.Instance.IsCanBuy(_curShopItemID);

        // The sell button is always hidden for shop items, and buy is shown only when IsCanBuy
        // allows it.
        SetBuySaleBtnsVisiable(isCanBuyItem, false);

        int curItemPrice = SpaceItemController.Instance.GetItemBuyPrice(_curShopItemID)/1000;

        ShopItemDesPanel.SetViewData(spaceItemData, curItemPrice);
    }

    public void UpdateItemPrice()
    {
        SpaceItemPanel.UpdateItemPrice();
        ComposePanel.UpdateItemPrice();
    }

    
    #region Button CallBack
    /// <summary>
    /// 店铺道具按钮回调
    /// </summary>
    public void OnShopItemClickMsg(GameObject go)
    {
        VisualSpaceShopItemSlot shopItemSlot = go.GetComponent<VisualSpaceShopItemSlot>();

        _curShopItemID = shopItemSlot.ShopItemID;
        SpaceItemPanel.SelectItem(shopItemSlot);

        ShowItemInfo();
    }

    /// <summary>
    /// 背包道具按钮回调
    /// </summary>
    public void OnBagItemClickMsg(int bagID, int itemId)
    {        
        _curBagIdx = bagID;
        _curShopItemID = itemId;
        
        ShowBagItemInfo();
    }

    private void ShowBagItemInfo()
    {
        if (_curShopItemID == 0)
        {
            ShopItemDesPanel.Hide();
            return;
        }

        SpaceItemStruct spaceItemData = ViSealedDB<SpaceItemStruct>.Data(_curShopItemID);
        if (spaceItemData == null) return;

        // The sell view uses SalePrice, while the shop view asks SpaceItemController for the buy
        // price.
        int curItemPrice = spaceItemData.SalePrice / 1000;

        ShopItemDesPanel.SetViewData(spaceItemData, curItemPrice);

        SetBuySaleBtnsVisiable(false, true);
    }

    public void OnBuyBtnMsg()
    {
        if(OnBuyBtnCallBack != null)
            OnBuyBtnCallBack(_curShopItemID);
    }

    public void OnSaleBtnMsg()
    {
        if (OnSaleBtnCallBack != null)
            OnSaleBtnCallBack(_curBagIdx);
    }

    public void OnOpenComposeBtnMsg()
    {
        // With nothing selected, the compose toggle does nothing.
        if (_curShopItemID == 0) return;

        _isOpenCompose = !_isOpenCompose;

        ComposePanel.SetPanelVisual(_isOpenCompose);

        // This re-runs the shop view, so after a bag selection the buttons switch from sell to
        // buy.
        ShowItemInfo();

        if (_isOpenCompose)
        {
            ComposePanel.SetTopCompose(_curShopItemID);
            ComposePanel.RestTreeItems();
        }
        
    }

    public void OnComposeItemClickMsg(GameObject go)
    {
        VisualSpaceShopItemSlot composeItemSlot = go.GetComponent<VisualSpaceShopItemSlot>();

        // Clicking the item that is already selected does nothing.
        if (_curShopItemID == composeItemSlot.ShopItemID) return;
        _curShopItemID = composeItemSlot.ShopItemID;

        ShowItemInfo();
        ComposePanel.SetTopCompose(_curShopItemID);
        ComposePanel.RestTreeItems();
    }

    /// <summary>
    /// Unlike a compose item click, a tree click does not reset the tree items, so the current tree
    /// stays as it is.
    /// </summary>
    public void OnComposeTreeClickMsg(GameObject go)
    {
        VisualSpaceShopItemSlot composeTreeItemSlot = go.GetComponent<VisualSpaceShopItemSlot>();

        if (_curShopItemID == composeTreeItemSlot.ShopItemID) return;
        _curShopItemID = composeTreeItemSlot.ShopItemID;

        ShowItemInfo();
        ComposePanel.SetTopCompose(_curShopItemID);
    }

    #endregion
}
