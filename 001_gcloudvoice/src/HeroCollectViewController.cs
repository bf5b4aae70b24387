/*
 * Drives the hero collection window: it builds a ranked hero list from the hero table and a bag
 * list from the player's item list, then hands filtered or sorted views of them to the window
 * script. Opening builds both lists and attaches two callbacks to the player's item list, so each
 * later change there rebuilds them; closing ends those callbacks. Window events come back through
 * the handlers added in RegisterEventCallback. These look items up by ID in the cached lists and
 * either open a panel or call the player-centre invoker, whose completion callbacks hide that
 * panel again.
 */
using System;
using System.Collections.Generic;

public class HeroCollectViewController : ViewController
{
    /// <summary>
    /// Every hero that passed the state test, ranked by state bucket; the unfiltered source that
    /// _currentShowList is filtered from.
    /// </summary>
    List<UIBaseHeroStruct> _heroList = new List<UIBaseHeroStruct>();
    /// <summary>
    /// The filtered, possibly sorted subset on screen; its order also sets the ID list passed on
    /// when a hero is selected.
    /// </summary>
    List<UIBaseHeroStruct> _currentShowList = new List<UIBaseHeroStruct>();

    /// <summary>
    /// Cached view of the player's items, rebuilt whole on each item list change and used to
    /// resolve item IDs from clicks.
    /// </summary>
    List<UIBagItemStruct> _bagItemList = new List<UIBagItemStruct>();
    /// <summary>
    /// Refilled each time the exchange panel opens; exchange requests are resolved against this
    /// list.
    /// </summary>
    List<UIExchangeStruct> _exchangeItemList = new List<UIExchangeStruct>();

    /// <summary>
    /// Both callbacks attach to the same item list, so any item change rebuilds the hero list as
    /// well as the bag.
    /// </summary>
    VisualAsynCallback<ViReceiveDataNode, object> _heroListCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
    VisualAsynCallback<ViReceiveDataNode, object> _itemListCallback = new VisualAsynCallback<ViReceiveDataNode, object>();

    public HeroCollectViewController()
    {
    }

    /// <summary>
    /// 获取UIScript
    /// </summary>
    public UIHeroCollectWindow WindowScript { get { return GetScript<UIHeroCollectWindow>(); } }
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_HeroCollect;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        // Lists are built before attaching, so the window has data even if no change event ever
        // arrives.
        UpdateHeroList();
        Player.Instance.Property.ItemList.CallbackList.Attach(_heroListCallback, _OnHeroListUpdate);

        UpdateBagItem();
        Player.Instance.Property.ItemList.CallbackList.Attach(_itemListCallback, _OnBagItemUpdate);        
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        // Ending both callbacks stops item list changes from rebuilding lists and touching the
        // window after close.
        _heroListCallback.End();
        _itemListCallback.End();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnSelectHeroClickCallback += _OnSelectHeroClickCallback;
        WindowScript.OnBagItemClickCallback += _OnBagItemClickCallback;
        WindowScript.OnBagItemSaleCallback += _OnBagItemSaleCallback;
        WindowScript.OnBagItemUseCallback += _OnBagItemUseCallback;
        WindowScript.UseSalePanel.OnUseClickCallback += _OnUseClickCallback;
        WindowScript.OnExchangeHeroCallback += _OnExchangeHeroCallback;
        WindowScript.HeroItemPanel.PopList.OnPopupItemClickCallbck += _OnPopupItemClickCallbck;
        WindowScript.HeroItemPanel.OnClassifyCallback += _OnClassifyCallback;
        WindowScript.BagItemPanel.OnSelectCallback += _OnItemClassifyCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        // Must remove exactly the handlers added in RegisterEventCallback, or a reopened window
        // would run them more than once per event.
        WindowScript.OnSelectHeroClickCallback -= _OnSelectHeroClickCallback;
        WindowScript.OnBagItemClickCallback -= _OnBagItemClickCallback;
        WindowScript.OnBagItemSaleCallback -= _OnBagItemSaleCallback;
        WindowScript.OnBagItemUseCallback -= _OnBagItemUseCallback;
        WindowScript.UseSalePanel.OnUseClickCallback -= _OnUseClickCallback;
        WindowScript.OnExchangeHeroCallback -= _OnExchangeHeroCallback;
        WindowScript.HeroItemPanel.PopList.OnPopupItemClickCallbck -= _OnPopupItemClickCallbck;
        WindowScript.HeroItemPanel.OnClassifyCallback -= _OnClassifyCallback;
        WindowScript.BagItemPanel.OnSelectCallback -= _OnItemClassifyCallback;
    }

    void UpdateHeroList()
    {
        _heroList.Clear();

        List<UIBaseHeroStruct> unLockList = new List<UIBaseHeroStruct>();//年轻一代
        List<UIBaseHeroStruct> growList = new List<UIBaseHeroStruct>();//正在成长
        List<UIBaseHeroStruct> newHeroList = new List<UIBaseHeroStruct>();//新加入的伙伴

        // Heroes are grouped by the first state bit they carry, tested as 1, 2, 4, then 8; flag-1
        // heroes go straight into _heroList. A hero with bits 2 and 8 lands only in growList, and
        // one with none of these bits is left out.
        for (int i = 0, list_count = ViSealedDB<HeroStruct>.Array.Count; i < list_count; i++)
        {
            HeroStruct hs = ViSealedDB<HeroStruct>.Array[i];
            if (hs.ID == 0) 
            {
                continue;
            }

            UIHeroStruct ds = new UIHeroStruct(ref hs);
            if (ViMask32.HasAny(ds.State, 1))//拥有排在前列
            {
                _heroList.Add(ds);
                continue;
            }
           
            if (ViMask32.HasAny(ds.State, 2))//兑换的排位其次
            {
                growList.Add(ds);
                continue;
            }
            if (ViMask32.HasAny(ds.State, 4))//未解锁放在后面
            {
                newHeroList.Add(ds);
                continue;
            }
            if (ViMask32.HasAny(ds.State, 8))//未获得的排在最后
            {
                unLockList.Add(ds);
            }
        }

        // Append order fixes the final ranking: flag 2, then 4, then 8, all after the flag-1
        // heroes.
        _heroList.AddRange(growList);
        _heroList.AddRange(newHeroList);
        _heroList.AddRange(unLockList); 

        // Re-applies the panel's current location filter and owned-only toggle so the visible list
        // follows the rebuilt data.
        _OnClassifyCallback(WindowScript.HeroItemPanel.ClassifyMask, WindowScript.HeroItemPanel.IsOnlyShowOwn);
    }

    void _OnHeroListUpdate(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        UpdateHeroList();
    }

    void UpdateBagItem()
    {
        _bagItemList.Clear();
        for (int i = 0; i < Player.Instance.Property.ItemList.Array.Count; i++)
        {
            ViReceiveDataArrayNode<ReceiveDataItemProperty> itemNode = Player.Instance.Property.ItemList.Array[i];
            UIBagItemStruct item = new UIBagItemStruct(itemNode.Property);
            _bagItemList.Add(item);
        }

        // The window receives the whole list here; the class filter in _OnItemClassifyCallback is
        // applied only when its own event fires.
        WindowScript.InitBagItem(_bagItemList);
    }

    void _OnBagItemUpdate(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        UpdateBagItem();
    }

    void _OnSelectHeroClickCallback(uint heroID)
    {
        // Collects the IDs of the heroes on screen in their current filter and sort order, so the
        // show view gets the same sequence.
        List<uint> heroIdList = new List<uint>();
        for (int i = 0; i < _currentShowList.Count; i++)
        {
            heroIdList.Add(_currentShowList[i].ID);
        }

        ViewControllerManager.ViewHallManager.OpenHeroShow(heroID, heroIdList);
    }

    void _OnBagItemClickCallback(uint itemId)
    {
        // Linear search by item ID; the first match opens the description panel, and an unknown ID
        // does nothing.
        for (int i = 0; i < _bagItemList.Count; i++)
        {
            if (itemId == _bagItemList[i].ItemId)
            {
                UIBagItemStruct item = _bagItemList[i];
                WindowScript.ItemDesPanel.Open(ref item);
                break;                
            }
        }
    }

    void _OnBagItemSaleCallback(uint itemId)
    {
        // Same lookup as the click handler, but opens the use/sale panel in sale mode.
        for (int i = 0; i < _bagItemList.Count; i++)
        {
            if (itemId == _bagItemList[i].ItemId)
            {
                UIBagItemStruct item = _bagItemList[i];
                WindowScript.UseSalePanel.Open(UseOrSaleType.Sale, ref item);
                break;
            }
        }
    }

    void _OnBagItemUseCallback(uint itemId)
    {
        for (int i = 0; i < _bagItemList.Count; i++)
        {
            if (itemId == _bagItemList[i].ItemId)
            {
                UIBagItemStruct item = _bagItemList[i];
                // Hero and skin chips open the exchange panel with the chip type instead of the
                // use panel; every other type opens the use panel in use mode.
                switch (item.Type)
                {
                    case ItemType.HERO_CHIP:
                    case ItemType.SKIN_CHIP:
                        _OpenExChangeHero(item.Type);
                        break;
                    default:
                        WindowScript.UseSalePanel.Open(UseOrSaleType.Use, ref item);
                        break;
                }
                break;
            }
        }
    }

    void _OnUseClickCallback(uint template, short count)
    {
        // Sends the use request; when it completes, _OnUseEndCallback hides the use/sale panel.
        PlayerCenterInvoker.UseItem(Player.Instance, template, count, _OnUseEndCallback);
    }

    void _OnExchangeHeroCallback(uint itemId)
    {        
        // The item must be in the list built by the last _OpenExChangeHero; hero entries call
        // HeroExchange, skin entries SkinExchange, and any other type sends nothing.
        for (int i = 0; i < _exchangeItemList.Count; i++)
        {
            UIExchangeStruct item = _exchangeItemList[i];
            if (itemId == item.ItemId)
            {
                switch (item.Type)
                {
                    case ItemType.HERO:
                        PlayerCenterInvoker.HeroExchange(Player.Instance, itemId, _OnExchangeEndCallback);
                        break;
                    case ItemType.SKIN:
                        PlayerCenterInvoker.SkinExchange(Player.Instance, itemId, _OnExchangeEndCallback);
                        break;
                }               
                break;
            }
        }
    }

    void _OnExchangeEndCallback() 
    {
        WindowScript.ExchangePanel.Hide();
    }

    void _OnUseEndCallback()
    {
        WindowScript.UseSalePanel.Hide();
    }

    void _OpenExChangeHero(ItemType type)
    {
        // Rebuilt from both exchange tables on every open, hero rows first and then skin rows,
        // skipping ID 0; the chip type goes only to the panel, not into this list.
        _exchangeItemList.Clear();
        
        for (int i = 0; i < ViSealedDB<HeroExchangeStruct>.Array.Count; i++)
        {
            HeroExchangeStruct heroInfo = ViSealedDB<HeroExchangeStruct>.Array[i];
            if (heroInfo.ID == 0)
            {
                continue;
            }
            ItemStruct item = heroInfo.Hero.Data;
            _exchangeItemList.Add(new UIExchangeStruct(ref item));
        }

        for (int i = 0; i < ViSealedDB<SkinExchangeStruct>.Array.Count; i++)
        {
            SkinExchangeStruct skinInfo = ViSealedDB<SkinExchangeStruct>.Array[i];
            if (skinInfo.ID == 0)
            {
                continue;
            }
            ItemStruct item = skinInfo.Skin.Data;
            _exchangeItemList.Add(new UIExchangeStruct(ref item));
        }

        WindowScript.ExchangePanel.Open(type, _exchangeItemList);
    }

    void _OnPopupItemClickCallbck(int idx)
    {
        switch (idx)
        {
            // All re-runs the filter from _heroList, restoring the ranked order; Name and Level
            // only re-sort the list already on screen.
            case (int)UISortingButton.HeroSortType.All:
                _OnClassifyCallback(WindowScript.HeroItemPanel.ClassifyMask, WindowScript.HeroItemPanel.IsOnlyShowOwn);
                break;
            case (int)UISortingButton.HeroSortType.Name:
                _currentShowList.Sort(CompareName);
                WindowScript.InitHero(_currentShowList);
                break;
            case (int)UISortingButton.HeroSortType.Level:
                _currentShowList.Sort(CompareItemPower);
                WindowScript.InitHero(_currentShowList);
                break;
        }
    }

    /// <summary>
    /// Orders by Proficient ascending, so a hero at 3 comes before one at 7. Any entry that is not
    /// a UIHeroStruct compares equal to everything.
    /// </summary>
    int CompareItemPower(UIBaseHeroStruct t1, UIBaseHeroStruct t2)
    {
        UIHeroStruct item1 = t1 as UIHeroStruct;
        UIHeroStruct item2 = t2 as UIHeroStruct;
        if (item1 == null || item2 == null)
        {
            return 0;
        }
        if (item1.Proficient < item2.Proficient)
        {
            return -1;
        }
        else if (item1.Proficient == item2.Proficient)
        {
            return 0;
        }
        return 1;
    }

    int CompareName(UIBaseHeroStruct t1, UIBaseHeroStruct t2)
    {
        // Names are converted to pinyin and compared ordinally, so order follows the converted
        // strings' character codes rather than culture rules.
        return String.Compare(PinYin.StrConvertToPinyin(t1.Name), PinYin.StrConvertToPinyin(t2.Name), StringComparison.Ordinal);
    }

    void _OnClassifyCallback(int classifyMask, bool isOnlyShowOwn)
    {
        _currentShowList.Clear();
        for (int i = 0; i < _heroList.Count; i++)
        {
            UIBaseHeroStruct item = _heroList[i];
            // A mask of 0 disables the location filter; otherwise it must equal LocationMask
            // exactly, so mask 3 does not match a hero whose mask is 1.
            if (classifyMask != 0 && classifyMask != item.LocationMask)
            {
                continue;
            }

            if (isOnlyShowOwn && !item.IsOwn())
            {
                continue;
            }
            _currentShowList.Add(item);
        }      
 
        WindowScript.InitHero(_currentShowList);
    }

    void _OnItemClassifyCallback(int idx)
    {
        // Index 0 or below shows the whole bag; index n selects ItemClass value n - 1, so index 1
        // matches class 0.
        if (idx <= 0)
        {
            WindowScript.InitBagItem(_bagItemList);
            return;
        }

        List<UIBagItemStruct> itemList = new List<UIBagItemStruct>();
        ItemClass itemClass = (ItemClass)idx - 1;
        for (int i = 0; i < _bagItemList.Count; i++)
        {
            UIBagItemStruct item = _bagItemList[i];
            if (itemClass == item.Class)
            {
                itemList.Add(item);
            }
        }
        WindowScript.InitBagItem(itemList);
    }
}
