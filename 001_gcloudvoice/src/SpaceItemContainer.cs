/*
 * Manages a fixed number of item slots for one unit, kept packed from the front, with
 * _emptySlotIndex marking the first free slot. Buying checks room and gold, charges a price
 * lowered by components already held, removes those components, and fills the next free slot.
 * Deleting refunds the sale price and shifts the later item IDs down one place. A recommended list
 * read from the unit's hero equipment data drives the quick-buy suggestion. Init must run before
 * the other methods, since it creates the slots.
 */
using System;
using System.Collections.Generic;

public class SpaceItemContainer
{
    private SpaceItemSlot[] _spaceItemSlots;
    public SpaceItemSlot[] SpaceItemSlots {
        get { return _spaceItemSlots; }
    }

    private int _maxSlots;
    /// <summary>
    /// Slots below this index hold items and the rest are empty.
    /// </summary>
    private int _emptySlotIndex;

    private GameUnit _entity;
	

    public SpaceItemContainer(int maxSlots)
    {
        _maxSlots = maxSlots;
    }

    public void Init(GameUnit entity) {
        _entity = entity;
        _spaceItemSlots = new SpaceItemSlot[_maxSlots];
        for (int i = 0; i < _spaceItemSlots.Length; i++) {
            _spaceItemSlots[i] = new SpaceItemSlot(i, entity);
        }
        
        HeroEquipStruct info = _entity.Info.HeroEquip.Data;
        if (info != null)
        {
            // Only the first HeroItems entry feeds the recommended list.
            HeroEquipStruct.EquipsStruct equips = info.HeroItems.Array[0];
            if (equips != null)
            {
                for (int i = 0; i < equips.Equips.Array.Length; i++)
                {
                    _tuijianIdList.Add((int)equips.Equips.Array[i]);
                }
            }
        }
    }

    public bool AddItem(int id)
    {
        // Room is only required when no component is held, because composing deletes at least one
        // held item first: with all slots full and one holding a component, Compose drops the
        // count by one and the new item takes the freed last place.
        if (!CheckCompose(id) && (_emptySlotIndex >= _maxSlots)) return false;

        int itemPrice = 0;
        if (!CheckGold(id, out itemPrice)) return false;

        // Gold is taken before composing, using the reduced price from CheckGold.
        UpdateEntityGold(-itemPrice);
        if (CheckCompose(id))
        {
            Compose(id);
        }

        SpaceItemSlot slot = _spaceItemSlots[_emptySlotIndex];
        slot.Start(id);

        _emptySlotIndex++;
        return true;
    }

    public bool DeleteItem(int index) {
        // Fails when nothing is held, the index is negative, or the slot is already empty.
        if (_emptySlotIndex <= 0 || index < 0) {
            return false;
        }
        
        if (CheckSlotEmpty(index)) {
            return false;
        }

        SpaceItemSlot deletItem = _spaceItemSlots[index];
        UpdateEntityGold(deletItem.GetSalePrice());

        deletItem.End();

        // Each slot from index up to the last filled one takes the next slot's ID. With A, B, C
        // held and index 0 removed: slot 0 gets B, slot 1 gets C, slot 2 gets slot 3's ID, which
        // is 0, so it empties.
        for (int i = index; i < _emptySlotIndex; i++) {
            ResetSlot(i);
        }

        _emptySlotIndex--;
        return true;
    }

    /// <summary>
    /// Same removal as DeleteItem but without a refund; used when a held component is consumed by
    /// composing.
    /// </summary>
    private void Delete(int index) {
        SpaceItemSlot deletItem = _spaceItemSlots[index];
        deletItem.End();

        for (int i = index; i < _emptySlotIndex; i++) {
            ResetSlot(i);
        }

        _emptySlotIndex--;
    }

    /// <summary>
    /// Slots are ended and the fill index is reset.
    /// </summary>
    public void ClearContainer() {
        for (int i = 0; i < _spaceItemSlots.Length; i++) {
            if (!_spaceItemSlots[i].IsEmpty()) {
                _spaceItemSlots[i].End();
            }
        }
        _emptySlotIndex = 0;
    }
    public SpaceItemSlot GetSpaceItemByID(int index) {
        if (index < _maxSlots) return _spaceItemSlots[index];
        return null;
    }
    public int EmptySlotCount() {
        // Counts by scanning the slots, independent of _emptySlotIndex.
        int index = 0;
        for (int i = 0; i < _spaceItemSlots.Length; i++) {
            if (_spaceItemSlots[i].IsEmpty()) {
                index++;
            }
        }
        return index;
    }
    public bool CheckSlotEmpty(int index) {
        return _spaceItemSlots[index].IsEmpty();
    }

    /// <summary>
    /// The price drops by each listed component already held: an item costing 1000 with one held
    /// component costing 300 needs 700 gold.
    /// </summary>
    public bool CheckGold(int id, out int itemPrice) {
        itemPrice = SpaceItemController.Instance.GetItemPrice(id);

        List<SpaceItemStruct> composeItems = SpaceItemController.Instance.GetAllBackComposeItem(id);
        if (composeItems != null && composeItems.Count != 0) {
            for (int i = 0; i < composeItems.Count; i++) {
                if (InContainer(composeItems[i].ID)) {
                    itemPrice -= SpaceItemController.Instance.GetItemPrice(composeItems[i].ID);
                }
            }
        }

        int gold = _entity.Property.Gold;
        if (gold >= itemPrice) {
            return true;
        }
        return false;
    }

    private bool CheckCompose(int id) {
        List<SpaceItemStruct> composeItems = SpaceItemController.Instance.GetAllBackComposeItem(id);
        if (composeItems == null) {
            return false;
        }
        for (int i = 0; i < composeItems.Count; i++) {
            if (InContainer(composeItems[i].ID)) {
                return true;
            }
        }
        return false;
    }
    private void Compose(int id) {
        List<SpaceItemStruct> composeItems = SpaceItemController.Instance.GetAllBackComposeItem(id);
        if (composeItems == null) {
            return;
        }
        for (int i = 0; i < composeItems.Count; i++) {
            BeginCompose(composeItems[i].ID);
        }
    }
    private bool InContainer(int itemID) {
        // ID 0 marks an empty slot, so it never counts as held.
        if (itemID == 0) {
            return false;
        }
        for (int i = 0; i < _spaceItemSlots.Length; i++) {
            SpaceItemSlot slot = _spaceItemSlots[i];
            if (itemID == slot.SpaceItemID) {
                return true;
            }
        }
        return false;
    }
    private void BeginCompose(int itemID) {
        // Only the first slot holding the ID is removed.
        for (int i = 0; i < _spaceItemSlots.Length; i++) {
            SpaceItemSlot slot = _spaceItemSlots[i];
            if (itemID == slot.SpaceItemID) {
                Delete(i);
                return;
            }
        }
    }

    private void UpdateEntityGold(int cost) {
        _entity.ModifyProperty(EntityPropertyDef.Gold, cost);
    }

    private void ResetSlot(int index) {
        SpaceItemSlot slot = _spaceItemSlots[index]; 
        // The last slot has no neighbour, so it takes 0 and becomes empty.
        if (index < _maxSlots - 1) {
            SpaceItemSlot next = _spaceItemSlots[index + 1];
            slot.ResetSlotItemID(next.SpaceItemID);
        } else {
            slot.ResetSlotItemID(0);
        }
    }

    /// <summary>
    /// Recommended item IDs, in the order they are suggested.
    /// </summary>
    private List<int> _tuijianIdList = new List<int>();
    public int GetQuickBuyItemID()
    {
        // Stops at the first recommended item not held: if affordable it is returned, otherwise
        // the scan ends and one of its components is sought instead. Returns 0 when every
        // recommended item is held or no component qualifies.
        int tuijianID = 0;
        for (int i = 0; i < _tuijianIdList.Count; i++)
        {
            if (!InContainer(_tuijianIdList[i]))
            {
                tuijianID = _tuijianIdList[i];
                int price = 0;
                if (CheckGold(tuijianID, out price))
                {
                    return _tuijianIdList[i];
                }
                break;
            }
        }
        if (tuijianID == 0)
        {
            return tuijianID;
        }
        //获取合集ID
        List<SpaceItemStruct> composeItems = SpaceItemController.Instance.GetAllBackComposeItem(tuijianID);
        if (composeItems == null||composeItems.Count==0)
        {
            return 0;
        }
        tuijianID = GetBuyTargetItemID(composeItems);
        return tuijianID;
    }

    private int GetBuyTargetItemID(List<SpaceItemStruct> items)
    {
        // Returns the first component that is neither held nor part of a held item and that the
        // unit can afford, or 0.
        for (int i = 0; i < items.Count; i++)
        {
            bool isInBackBag = IsItemInBackBag(items[i].ID);
            if (!isInBackBag)
            {
                int price = 0;
                if (CheckGold(items[i].ID, out price))
                {
                    return items[i].ID;
                }
            }
        }
        return 0;
    } 


    private bool IsItemInBackBag(int itemID)
    {
        // An item counts as held when it sits in a slot itself or is a component of an item in a
        // slot.
        for (int j = 0; j < _spaceItemSlots.Length; j++)
        {
            SpaceItemSlot slot = _spaceItemSlots[j];
            if (slot.SpaceItemID == 0)
            {
                continue;
            }
            if (itemID == slot.SpaceItemID)
            {
                return true;
            }

            List<SpaceItemStruct> composeItems = SpaceItemController.Instance.GetAllBackComposeItem(slot.SpaceItemID);
            if (composeItems == null)
            {
                return false;
            }
            for (int i = 0; i < composeItems.Count; i++)
            {
                if (itemID == composeItems[i].ID)
                {
                    return true;
                }
            }
        }

        return false;
    }    
}
