/*
 * Drives an item loadout screen. Clicking an item slot records it as _currentObj and
 * _curComposeID, shows its description, and offers the equip button or the unload button depending
 * on whether the slot already sits in the edit bag. EquipOrUnload either copies a shop slot into
 * the first empty BagEditList parent or destroys a bag slot. The compose panel is toggled by
 * OnOpenComposeBtnMsg and follows the current compose ID, and tree clicks show that item's data.
 * The hero icon changes through a hero picker callback.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIEditItemWindow : UIBaseWindow
{
    public UIEditItemPanel SpaceItemPanel;
    public UIShopItemDesPanel ShopItemDesPanel;
    public UIComposeItemPanel ComposePanel;
    public GameObject EquipBtn;
    public GameObject UnloadBtn;
    public UISprite HeroIcon;
    public List<Transform> BagEditList;

    /// <summary>
    /// Whether the compose panel is shown; each open-compose click flips it.
    /// </summary>
    private bool _isCompose = false;

    private int _heroId = 0;
    private int _curComposeID = 0;
    /// <summary>
    /// The last clicked slot. The equip and unload buttons act on it, so OnShopItemClickMsg must
    /// run before either.
    /// </summary>
    private GameObject _currentObj = null;

    public UIEditItemWindow()
    {
    }

    public override void Initialize()
    {
        SpaceItemController.Instance.InitSpaceItemData(1);
        UIHelp.UpdateObjectVisible(EquipBtn, false);
        UIHelp.UpdateObjectVisible(UnloadBtn, false);

        ComposePanel.Initialize();
        ComposePanel.Hide();
        SpaceItemPanel.Initialize();       
        ShopItemDesPanel.Initialize();
        SpaceItemPanel.Initialize();
        SpaceItemPanel.CurrentItemMask = SpaceItemAttachMask.PHYSIC;
        base.Initialize();
    }

    /// <summary>
    /// Returns true when at least one bag parent has no child, meaning there is room to equip. An
    /// empty BagEditList gives false.
    /// </summary>
    private bool IsBagEmpty()
    {
        for (int i = 0; i < BagEditList.Count; i++)
        {
            if (BagEditList[i].childCount == 0)
            {
                return true;
            }
        }
        return false;
    }

    private void EquipOrUnload(GameObject go)
    {
        UIHelp.UpdateObjectVisible(EquipBtn, false);
        UIHelp.UpdateObjectVisible(UnloadBtn, false);
        var item = go.GetComponent<VisualSpaceShopItemSlot>();
        // Both buttons call this. A slot already in the bag is destroyed (unload). Otherwise a
        // copy goes into the first free bag parent (equip), and nothing happens if no parent is
        // free. The clicked original stays where it was.
        if (item.IsEditBag )
        {
            UnityAssisstant.Destroy(ref go);
            return;
        }

        Transform parent = null;
        for (int i = 0; i < BagEditList.Count; i++)
        {
            if (BagEditList[i].childCount == 0)
            {
                parent = BagEditList[i];
                break;
            }
        }
        if (parent == null)
        {
            return;
        }
        var ret = UnityAssisstant.InstantiateAsChild(go, parent);
        var itemRet = ret.GetComponent<VisualSpaceShopItemSlot>();
        // Marks the copy as a bag slot so that a later click on it offers unload.
        itemRet.IsEditBag = true;
    }

    private void SetViewData(SpaceItemStruct data)
    {
        ShopItemDesPanel.SetViewData(data, 0);
    }

    public void OnShopItemClickMsg(GameObject go)
    {
        _currentObj = go;
        VisualSpaceShopItemSlot item = go.GetComponent<VisualSpaceShopItemSlot>();
        SpaceItemStruct curData = ViSealedDB<SpaceItemStruct>.Data(item.ShopItemID);
        _curComposeID = item.ShopItemID;
        if (item.IsEditBag)
        {
            UIHelp.UpdateObjectVisible(EquipBtn, false);
            UIHelp.UpdateObjectVisible(UnloadBtn, true);
            SpaceItemPanel.ShowTargetItem(item, curData);
            SetViewData(curData);
        }
        else
        {
            UIHelp.UpdateObjectVisible(UnloadBtn, false);
            // The equip button shows only while a bag parent is free.
            UIHelp.UpdateObjectVisible(EquipBtn, IsBagEmpty());
            SpaceItemPanel.SelectItem(item);
            SetViewData(curData);
        }
      
    }

    public void OnOpenComposeBtnMsg()
    {
        _isCompose = !_isCompose;
        ComposePanel.SetPanelVisual(_isCompose);
        SpaceItemPanel.SetItemVisiable(_isCompose);
        if (_isCompose)
        {
            ComposePanel.SetTopCompose(_curComposeID);
            ComposePanel.RestTreeItems();
        }
    }

    public void OnComposeItemClickMsg(int itemID)
    {
        // Clicking the item that is already current does not rebuild the tree.
        if (_curComposeID == itemID)
        {
            return;
        }

        _curComposeID = itemID;
        // set top item id
        ComposePanel.SetTopCompose(itemID);

        ComposePanel.RestTreeItems();                
    }
    public void OnComposeTreeClickMsg(int itemID)
    {
        ComposePanel.SetTopCompose(itemID);
        SpaceItemStruct curData = ViSealedDB<SpaceItemStruct>.Data(itemID);
        // An unknown ID still sets the top item but leaves the description unchanged.
        if (curData == null)
        {
            return;
        }
        SetViewData(curData);
    }

    public void OnEquipBtnClickMsg()
    {
        EquipOrUnload(_currentObj);
    }

    public void OnUnloadBtnClickMsg()
    {
        EquipOrUnload(_currentObj);
    }

    public void OnChangeHeroIconMsg()
    {
        ViewControllerManager.ViewHallManager.OpenGetHero(SetSelectHero);
    }

    private void SetSelectHero(int heroId)
    {
        // Picking the same hero again changes nothing. A hero ID with no EntityStruct entry is
        // stored, but the icon stays unchanged.
        if (_heroId == heroId)
        {
            return;
        }
        _heroId = heroId;
        var entity = ViSealedDB<EntityStruct>.Data(heroId);
        if (entity != null)
        {
            HeroIcon.spriteName = entity.EntityInfo.Data.Icon;
        }
    }
}
