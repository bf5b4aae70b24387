/*
 * Singleton that prepares the in-space item shop and answers bag and price queries.
 * InitSpaceItemData reads the composition records of one space, files each result item by quality
 * and builds two maps: the direct materials of each item and every item that can later be built
 * from it. InitTuiJianEquip builds recommended lists from those maps, and the price and bag checks
 * compare the player hero's current bag with the material trees. The material map must be built
 * before the recommended lists or any price query.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpaceItemController
{
    private static SpaceItemController _instance = new SpaceItemController();
    public static SpaceItemController Instance
    {
        get { return SpaceItemController._instance; }
    }

    /// <summary>
    /// Filled by ClassifyShopItem from composition results, once per composition record, so an item
    /// that is the result of several records appears more than once.
    /// </summary>
    private List<SpaceItemStruct> _lowQualityItemList = new List<SpaceItemStruct>();
    private List<SpaceItemStruct> _middleQualityItemList = new List<SpaceItemStruct>();
    private List<SpaceItemStruct> _highQualityItemList = new List<SpaceItemStruct>();

    private List<SpaceItemStruct> _tuiJianLowList = new List<SpaceItemStruct>();
    private List<SpaceItemStruct> _tuiJianMiddleList = new List<SpaceItemStruct>();
    private List<SpaceItemStruct> _tuiJianHighList = new List<SpaceItemStruct>();
    private List<int> _tuiJianEquipList = new List<int>();

    /// <summary>
    /// Result item ID to every item that uses it directly or indirectly as material.
    /// </summary>
    private Dictionary<int, List<SpaceItemStruct>> _allFrontComposeDic = new Dictionary<int, List<SpaceItemStruct>>();
    /// <summary>
    /// Result item ID to its direct materials, with an item repeated once per unit it needs; the
    /// first record for an ID wins.
    /// </summary>
    private Dictionary<int, List<SpaceItemStruct>> _backComposeDic = new Dictionary<int, List<SpaceItemStruct>>();

    /// <summary>
    /// Builds a new list on each read from the player hero's non-empty slots, keeping duplicates;
    /// the bag checks below treat six entries as full.
    /// </summary>
    private List<SpaceItemStruct> AllBagItemList
    {
        get 
        {

            Hero heroEntity = EntityManage.Instance.Player.LogicEntity as Hero;
            List<SpaceItemStruct> havedItemList = new List<SpaceItemStruct>();
            for (int i = 0; i < heroEntity.SpaceItemContainer.SpaceItemSlots.Length; i++)
            {
                SpaceItemSlot item = heroEntity.SpaceItemContainer.SpaceItemSlots[i];
                if (!item.IsEmpty())
                {
                    havedItemList.Add(item.Info);
                }
            }
            return havedItemList;
        }
    }

    public List<SpaceItemStruct> LowQualityItemList
    {
        get { return _lowQualityItemList; }
    }

    public List<SpaceItemStruct> MiddleQualityItemList
    {
        get { return _middleQualityItemList; }
    }

    public List<SpaceItemStruct> HighQualityItemList
    {
        get { return _highQualityItemList; }
    }

    public List<SpaceItemStruct> TuiJianLowList
    {
        get { return _tuiJianLowList; }
    }

    public List<SpaceItemStruct> TuiJianMiddleList
    {
        get { return _tuiJianMiddleList; }
    }

    public List<SpaceItemStruct> TuiJianHighList
    {
        get { return _tuiJianHighList; }
    }

    public List<int> TuiJianEquipList
    {
        get { return _tuiJianEquipList; }
    }

    /// <summary>
    /// The material map is built first because FindFrontItem walks _backComposeDic. The recommended
    /// lists are cleared separately by InitTuiJianEquip.
    /// </summary>
    public void InitSpaceItemData(int spaceID)
    {
        this._lowQualityItemList.Clear();
        this._middleQualityItemList.Clear();
        this._highQualityItemList.Clear();
        this._allFrontComposeDic.Clear();
        this._backComposeDic.Clear();

        InitBackItemData(spaceID);
        InitFrontItemData(spaceID);
    }

    /// <summary>
    /// Each equip ID that resolves to an item contributes the item and its flattened material tree;
    /// IDs with no item are left out of every list, including _tuiJianEquipList.
    /// </summary>
    public void InitTuiJianEquip(HeroEquipStruct.EquipsStruct data)
    {
        this._tuiJianLowList.Clear();
        this._tuiJianMiddleList.Clear();
        this._tuiJianHighList.Clear();
        this._tuiJianEquipList.Clear();
        List<SpaceItemStruct> recoList = new List<SpaceItemStruct>();
        for (int i = 0; i < data.Equips.Length; i++)
        {
            int temp = data.Equips[i].Value;
            SpaceItemStruct item = ViSealedDB<SpaceItemStruct>.GetData(temp, false);
            if (item == null)
                continue;
            recoList.Add(item);
            recoList.AddRange(GetAllBackComposeItem(temp));
            this._tuiJianEquipList.Add(temp);
        }
        for (int i = 0; i < recoList.Count; i++)
        {
            this.ClassifyTuiJianItem(recoList[i]);
        }
    }

    /// <summary>
    /// Sorts by quality 0, 1 or 2 without duplicates; any other quality is dropped.
    /// </summary>
    private void ClassifyTuiJianItem(SpaceItemStruct item)
    {
        switch (item.ItemQuality)
        {
            case 0:
                if (!this._tuiJianLowList.Contains(item))
                {
                    this._tuiJianLowList.Add(item);
                }
                break;
            case 1:
                if (!this._tuiJianMiddleList.Contains(item))
                {
                    this._tuiJianMiddleList.Add(item);
                }
                break;
            case 2:
                if (!this._tuiJianHighList.Contains(item))
                {
                    this._tuiJianHighList.Add(item);
                }
                break;
        }
    }

    private void InitBackItemData(int spaceID)
    {
        int count = ViSealedDB<SpaceItemCompositionStruct>.Array.Count;
        for (int i = 0; i < count; i++)
        {
            SpaceItemCompositionStruct temp = ViSealedDB<SpaceItemCompositionStruct>.Array[i];
            if (temp == null || temp.Space != spaceID || temp.ID == 0)
                continue;

            SpaceItemStruct destItem = (SpaceItemStruct)temp.DestItem;
            this.ClassifyShopItem(destItem);
            List<SpaceItemStruct> items = new List<SpaceItemStruct>();
            // A material entry with Count 2 adds its item twice, so the list records quantities by
            // repetition; entries whose item data is null are skipped.
            for (int j = 0; j < temp.AdditionItems.Length; j++)
            {
                var item = temp.AdditionItems[j];
                if (item.IsEmpty())
                    continue;

                for (int n = 0; n < item.Count; ++n)
                {
                    if (null != item.Item.Data)
                        items.Add((SpaceItemStruct)item.Item);
                }
            }
            if (!_backComposeDic.ContainsKey(destItem.ID))
            {
                _backComposeDic.Add(destItem.ID, items);
            }
        }
    }

    private void InitFrontItemData(int spaceID)
    {
        int count = ViSealedDB<SpaceItemCompositionStruct>.Array.Count;
        for (int i = 0; i < count; i++)
        {
            SpaceItemCompositionStruct temp = ViSealedDB<SpaceItemCompositionStruct>.Array[i];
            if (temp == null || temp.Space != spaceID || temp.ID == 0)
                continue;
            SpaceItemStruct destItem = (SpaceItemStruct)temp.DestItem;
            List<SpaceItemStruct> frontItemList = new List<SpaceItemStruct>();
            this.FindFrontItem(frontItemList, destItem);
            if (!this._allFrontComposeDic.ContainsKey(destItem.ID))
            {
                this._allFrontComposeDic.Add(destItem.ID, frontItemList);
            }
        }
    }

    /// <summary>
    /// Depth-first search over the material map: any result item whose materials include the
    /// current item is added and then searched in turn, so if A builds B and B builds C, A's list
    /// is [B, C]. Quality 2 items end the search, and the Contains check stops revisits.
    /// </summary>
    private void FindFrontItem(List<SpaceItemStruct> frontItemList, SpaceItemStruct currentDestItem)
    {
        if (currentDestItem.ItemQuality == 2)
            return;

        foreach (var item in this._backComposeDic)
        {
            List<SpaceItemStruct> beComposeList = item.Value;
            if (beComposeList == null || item.Key == currentDestItem.ID)
                continue;

            SpaceItemStruct destItem = ViSealedDB<SpaceItemStruct>.GetData(item.Key);
            if (destItem != null)
            {
                if (this.InComposeList(currentDestItem, beComposeList))
                {
                    if (!frontItemList.Contains(destItem))
                    {
                        frontItemList.Add(destItem);
                        this.FindFrontItem(frontItemList, destItem);
                    }
                }
            }
        }
    }

    private bool InComposeList(SpaceItemStruct item, List<SpaceItemStruct> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (item.ID == list[i].ID)
                return true;
        }
        return false;
    }

    /// <summary>
    /// TryGetValue leaves items null on a miss, so an unknown ID returns null.
    /// </summary>
    public List<SpaceItemStruct> GetFrontComposeItems(int itemId)
    {
        if (_allFrontComposeDic.TryGetValue(itemId, out List<SpaceItemStruct> items))
        {
            return items;
        }

        return items;
    }

    /// <summary>
    /// Returns null for an ID with no composition record.
    /// </summary>
    public List<SpaceItemStruct> GetBackComposeItems(int itemId)
    {
        if (_backComposeDic.TryGetValue(itemId, out List<SpaceItemStruct> items))
        {
            return items;
        }
        return items;
    }

    /// <summary>
    /// 返回要合成当前道具的所有材料
    /// </summary>
    /// <param name="itemID">物品ID</param>
    /// <returns>所有材料列表</returns>
    public List<SpaceItemStruct> GetAllBackComposeItem(int itemID)
    {
        // Always returns a list, empty when the item has no materials.
        List<SpaceItemStruct> allList = new List<SpaceItemStruct>();
        List<SpaceItemStruct> backList = GetBackComposeItems(itemID);
        Insert(allList, backList);
        return allList;
    }

    /// <summary>
    /// Pre-order depth-first flattening that keeps repeats: if C needs B and X and B needs A twice,
    /// the result is [B, A, A, X].
    /// </summary>
    private void Insert(List<SpaceItemStruct> list, List<SpaceItemStruct> backList)
    {
        if (backList == null || backList.Count == 0)
            return;

        for (int i = 0; i < backList.Count; i++)
        {
            SpaceItemStruct item = backList[i];
            list.Add(item);
            this.Insert(list, GetBackComposeItems(item.ID));
        }
    }

    /// <summary>
    /// Price is the discounted price from GetItemBuyPrice. With a full bag of six, buying is
    /// refused when the price is not discounted (no owned material would be used up) and otherwise
    /// needs gold strictly above the price; with fewer items gold equal to the price is enough;
    /// more than six is refused. E.g. full bag, BuyPrice 1000, owned materials worth 300: price
    /// 700, so gold 701 passes and gold 700 fails.
    /// </summary>
    public bool IsCanBuy(int itemID)
    {
        List<SpaceItemStruct> havedItemList = AllBagItemList;
        int gold = EntityManage.Instance.Player.LogicEntity.Property.Gold;
        int price = GetItemBuyPrice(itemID);

        SpaceItemStruct item = ViSealedDB<SpaceItemStruct>.Data(itemID);
        if (item == null)
        {
            return false;
        }
        int serverPrice = item.BuyPrice;
        if (havedItemList.Count == 6)
        {
            if (serverPrice == price)
            {
                return false;
            }

            if (gold > price)
            {
                return true;
            }
        }
        else if (havedItemList.Count < 6)
        {
            if (gold >= price)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when the item is in the bag or anywhere in the material tree of a bag item.
    /// </summary>
    public bool IsItemInBackBag(int itemID)
    {
        List<SpaceItemStruct> havedItemList = AllBagItemList;
        for (int i = 0; i < havedItemList.Count; i++)
        {
            if(itemID == havedItemList[i].ID)
            {
                return true;
            }
            List<SpaceItemStruct> backItem = this.GetAllBackComposeItem(havedItemList[i].ID);
            if (backItem == null)
            {
                return false;
            }
            for (int j = 0; j < backItem.Count; j++)
            {
                if (itemID == backItem[j].ID)
                    return true;
            }
        }
        return false;
    }

    public bool IsItemInBag(int itemID)
    {
        List<SpaceItemStruct> havedItemList = AllBagItemList;
        for (int i = 0; i < havedItemList.Count; i++)
        {
            if (itemID == havedItemList[i].ID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Subtracts the value of owned materials from the list price; the bag ID list is passed in so
    /// GetHaveCostPrice can use up each owned item once.
    /// </summary>
    public int GetItemBuyPrice(int itemID)
    {
        SpaceItemStruct item = ViSealedDB<SpaceItemStruct>.Data(itemID);
        if (item == null)
        {
            return 0;
        }
        List<int> bagItemIdList = new List<int>();
        List<SpaceItemStruct> havedItemList = AllBagItemList;
        for (int i = 0; i < havedItemList.Count; i++)
        {
            bagItemIdList.Add(havedItemList[i].ID);
        }
        int OrigPrice = item.BuyPrice - GetHaveCostPrice(itemID, bagItemIdList);
        return OrigPrice;
    }

    /// <summary>
    /// Undiscounted list price, or 0 for an unknown ID.
    /// </summary>
    public int GetItemPrice(int itemID)
    {
        SpaceItemStruct item = ViSealedDB<SpaceItemStruct>.GetData(itemID);
        if (item == null)
        {
            return 0;
        }
        return item.BuyPrice;
    }

    private void ClassifyShopItem(SpaceItemStruct item)
    {
        switch (item.ItemQuality)
        {
            case 0:
                this._lowQualityItemList.Add(item);
                break;
            case 1:
                this._middleQualityItemList.Add(item);
                break;
            case 2:
                this._highQualityItemList.Add(item);
                break;
        }
    }

    /// <summary>
    /// Quality 0 items count as having no materials and give 0. Each direct material found in the
    /// bag adds its full price and removes one copy of its ID so it is not counted again; a missing
    /// material is searched through its own materials. E.g. C needs B (quality 1, needs A worth
    /// 150) and X (quality 0); with only A in the bag, the total is 150.
    /// </summary>
    private int GetHaveCostPrice(int itemID, List<int> bagItemIdList)
    {
        SpaceItemStruct item = ViSealedDB<SpaceItemStruct>.Data(itemID);
        int price = 0;
        if (item == null)
        {
            return price;
        }

        if (item.ItemQuality == 0)
            return price;

        List<SpaceItemStruct> backItem = this.GetBackComposeItems(itemID);
        if (backItem == null)
            return 0;
        for (int i = 0; i < backItem.Count; i++)
        {
            if (bagItemIdList.Contains(backItem[i].ID))
            {
                price += backItem[i].BuyPrice;
                bagItemIdList.Remove(backItem[i].ID);
            }
            else
            {
                price += this.GetHaveCostPrice(backItem[i].ID, bagItemIdList);
            }
        }
        return price;
    }
}
