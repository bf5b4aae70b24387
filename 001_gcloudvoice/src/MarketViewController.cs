/*
 * Fills the market window from the item market table. On open each valid row becomes a buy item,
 * sorted into a hero cache or a skin cache with unowned items ahead of owned ones, and each cache
 * is shown through its panel's classify filter. Classify callbacks refilter the caches, buy
 * requests look items up in them and check funds before asking the server, and clicking a skin
 * opens the hero show view. Both caches are cleared on close.
 */
using System.Collections.Generic;

public class MarketViewController : ViewController
{ 
    //cache
    private List<UIBaseHeroStruct> _heroList = new List<UIBaseHeroStruct>();
    /// <summary>
    /// Both caches list unowned items first and owned ones after; InitHeroMarket rebuilds them, and
    /// classify and buy lookups read them.
    /// </summary>
    private List<UIBaseHeroStruct> _skinList = new List<UIBaseHeroStruct>();

    public UIMarketWindow WindowScript
    {
        get { return GetScript<UIMarketWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Market;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        InitHeroMarket();
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();

        _heroList.Clear();
        _skinList.Clear();

    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();

        WindowScript.OnShowBuyPanelCallback += _OnShowBuyPanelCallback;
        WindowScript.OnBuyItemCallback += _OnBuyItemCallback;
        WindowScript.HeroItemPanel.OnClassifyCallback += _OnHeroClassifyCallback;
        WindowScript.HeroSkinPanel.OnClassifyCallback += _OnSkinClassifyCallback;
        WindowScript.OnSkinItemClickCallback += _OnSkinItemClickCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();

        WindowScript.OnShowBuyPanelCallback -= _OnShowBuyPanelCallback;
        WindowScript.OnBuyItemCallback -= _OnBuyItemCallback;
        WindowScript.HeroItemPanel.OnClassifyCallback -= _OnHeroClassifyCallback;
        WindowScript.HeroSkinPanel.OnClassifyCallback -= _OnSkinClassifyCallback;
        WindowScript.OnSkinItemClickCallback -= _OnSkinItemClickCallback;
    }

    #region Item

    /// <summary>
    /// 初始化商店界面
    /// </summary>
    private void InitHeroMarket()
    {
       
        _heroList.Clear();
        _skinList.Clear();
        WindowScript.HeroItemPanel.Initialize();



        // A market row is kept only when its ID is nonzero and an avatar with the same ID exists.
        int number = ViSealedDB<ItemMarketStruct>.Array.Count;
        List<UIBaseHeroStruct> ownHeroList = new List<UIBaseHeroStruct>();
        List<UIBaseHeroStruct> ownSkinList = new List<UIBaseHeroStruct>();

        for (int i = 0; i < number; i++)
        {

            ItemMarketStruct iinfo = ViSealedDB<ItemMarketStruct>.Array[i];
            if (iinfo.ID == 0)
            {
                continue;
            }

            AvatarStruct avatar = ViSealedDB<AvatarStruct>.GetData(iinfo.ID);
            if (avatar == null || avatar.ID == 0)
            {
                continue;
            }

            // Rows split four ways by skin or hero and owned or not; owned items wait in temporary
            // lists that are appended afterwards, so heroes H1 owned and H2 unowned end up as H2,
            // H1.
            UIBuyItemStruct struc = new UIBuyItemStruct(ref iinfo, ref avatar);
            bool isOwn = struc.IsOwn();
            bool isSkin = struc.IsSkin();

            //push list

            if (isSkin)
            {
                if (isOwn)
                {
                    ownSkinList.Add(struc );
                }
                else
                {
                    _skinList.Add(struc );
                }
            }
            else
            {
                if (isOwn)
                {
                    ownHeroList.Add(struc);
                }
                else
                {
                    _heroList.Add(struc);
                }

            }

        }
        _heroList.AddRange(ownHeroList);
        _skinList.AddRange(ownSkinList);

        // Each panel's current mask and own-only flag filter its cache; the filtered hero list
        // also feeds InitNewItems.
        int classifyMask = WindowScript.HeroItemPanel.ClassifyMask;
        bool isOnlyShowOwn = WindowScript.HeroItemPanel.IsOnlyShowOwn;
        List<UIBaseHeroStruct> showList = null;
        GetClassifyList(classifyMask, isOnlyShowOwn, _heroList, out showList);
        WindowScript.InitHero(showList);
        WindowScript.InitNewItems(showList);

        classifyMask = WindowScript.HeroSkinPanel.ClassifyMask;
        isOnlyShowOwn = WindowScript.HeroSkinPanel.IsOnlyShowOwn;
        List<UIBaseHeroStruct> showHeroSkinList = null;
        GetClassifyList(classifyMask, isOnlyShowOwn, _skinList, out showHeroSkinList);
        WindowScript.InitHeroSkin(showHeroSkinList);
    }

    private void _OnShowBuyPanelCallback(uint itemID)
    {
        UIBuyItemStruct info = null;
        if (GetBuyItemInfo(itemID, ref info))
        {
            WindowScript.OpenBuyItemPanel(info);
        }
    }

    private void _OnBuyItemCallback(uint itemID, ItemPayType type)
    {
        UIBuyItemStruct info = null;
        if (GetBuyItemInfo(itemID, ref info) == false)
        {
            return;
        }

        // Nothing is sent when the price for the chosen pay type can't be met; otherwise the pay
        // type goes to the server as a byte, along with OnBuyItemEndCallback, which hides the buy
        // panel.
        if (info.IsEnoughMoney(type) == false)
        {
            return;
        }

        PlayerCenterInvoker.BuyItem(Player.Instance, itemID, (byte)type, OnBuyItemEndCallback);
    }

    private void OnBuyItemEndCallback()
    {
        WindowScript.BuyItemPanel.Hide();
    }

    /// <summary>
    /// Searches the hero cache, then the skin cache, and stops at the first matching ID; if that
    /// entry is not a UIBuyItemStruct the result is false with no further search. An ID in neither
    /// cache also gives false.
    /// </summary>
    private bool GetBuyItemInfo(uint itemID, ref UIBuyItemStruct info)
    {
        for (int index = 0; index < _heroList.Count; index++)
        {
            if (itemID != _heroList[index].ID)
            {
                continue;
            }

            info = _heroList[index] as UIBuyItemStruct;
            return info != null;
        }

        for (int index = 0; index < _skinList.Count; index++)
        {
            if (itemID != _skinList[index].ID)
            {
                continue;
            }
            
            info = _skinList[index] as UIBuyItemStruct;
            return info != null;
        }

        return false;
    }

    #endregion Item

    #region Hero
    private void _OnHeroClassifyCallback(int classifyMask, bool isOnlyShowOwn)
    {
        List<UIBaseHeroStruct> showList = null;
        GetClassifyList(classifyMask, isOnlyShowOwn, _heroList, out showList);
        WindowScript.InitHero(showList);
    }

    private void _OnSkinClassifyCallback(int classifyMask, bool isOnlyShowOwn)
    {
        List<UIBaseHeroStruct> showList = null;
        GetClassifyList(classifyMask, isOnlyShowOwn, _skinList, out showList);
        WindowScript.InitHeroSkin(showList);
    }

    /// <summary>
    /// Builds a new list and leaves the cache untouched. Mask 0 keeps every item; any other mask
    /// must equal LocationMask exactly, so mask 2 keeps an item with 2 but drops one with 3.
    /// isOnlyShowOwn then drops unowned items.
    /// </summary>
    private void GetClassifyList(int classifyMask, bool isOnlyShowOwn,List<UIBaseHeroStruct> list, out List<UIBaseHeroStruct> showList)
    {
        showList = new List<UIBaseHeroStruct>();
        for (int index = 0; index < list.Count; index++)
        {
            UIBaseHeroStruct struc = list[index];
            
            //filter
            if(classifyMask != 0 && classifyMask != struc.LocationMask)
            {
                continue;
            }
            
            if(isOnlyShowOwn && !struc.IsOwn())
            {
                continue;
            }
            
            showList.Add(struc);
        }
    }
    #endregion

    private void _OnSkinItemClickCallback(uint itemId)
    {
        ViewControllerManager.ViewHallManager.OpenHeroShow(itemId, null);
    }
}
