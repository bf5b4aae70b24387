/*
 * One item slot of a unit. Start loads the item's data, adds its base values to the unit's
 * properties and starts the item's spell unless it is passive; End takes those values back off,
 * ends the spell and empties the slot. ResetSlotItemID only swaps the held ID and data, without
 * touching properties or spells. Emptiness is judged by whether item data is loaded.
 */
using System;
using System.IO;

public class SpaceItemSlot
{
    private int _slotID;
    private int _spaceItemID;
    private SpaceItemStruct _info;
    public SpaceItemStruct Info {
        get { return _info; }
    }

	private GameUnit _entity;

    private SpellHandleInterface _handle;

    public SpellStruct SpellInfo
    {
        get { return _info.ItemSpell.PData; }
    }


    public int SlotID
    {
        get { return _slotID; }
    }
    public int SpaceItemID
    {
        get { return _spaceItemID; }
    }
    public SpaceItemSlot(int slotID, GameUnit entity) {
        _slotID = slotID;
        _entity = entity;
    }


    public void Start(int spaceItemID) {
        _spaceItemID = spaceItemID;
        _info = ViSealedDB<SpaceItemStruct>.GetData(spaceItemID);
        UpdateAttribute(true);
        AttachSlotSkill();
    }

    public void End() {
        UpdateAttribute(false);
        DeatchSlotSkill();
        _spaceItemID = 0;
        _info = null;
    }

    public void ResetSlotItemID(int spaceItemID) {
        _spaceItemID = spaceItemID;
        // ID 0 clears the data, so the slot then reports empty.
        _info = spaceItemID == 0 ? null : ViSealedDB<SpaceItemStruct>.GetData(spaceItemID);
    }
    
    public bool IsEmpty() {
        return _info == null ? true : false;
    }
    public int GetBuyPrice()
    {
        if (_info == null)
        {
            return 0;
        }
        return _info.BuyPrice;
    }
    public int GetSalePrice()
    {
        if (_info == null)
        {
            return 0;
        }
        return _info.SalePrice;
    }
    public int GetCooilngTime()
    {
        if (_info != null && SpellInfo != null)
        {
            // The cooldown is the first entry of the spell's cooling-time values.
            return SpellInfo.Proc.CoolTime.Value[0];
        }
        return 0;
    }
    private void UpdateAttribute(bool isAdd) {
        for (int i = 0; i < _info.BaseValues.Length; i++) {
            int Type = _info.BaseValues[i].Type;
            int Value = _info.BaseValues[i].Value;

            // Entries with type 0 add nothing.
            if (Type == 0) {
                continue;
            }
            if (isAdd) {
                UpdateAttribute(Type, Value);
            } else {
                // Removal negates the same values, so Start followed by End leaves the properties
                // where they were.
                UpdateAttribute(Type, -Value);
            }
        }
    }

    private void UpdateAttribute(int type, int value) {
        _entity.ModifyProperty(type, value);
    }

    private void AttachSlotSkill() {
        if (SpellInfo == null) {
            return;
        }
        if ((SkillType)SpellInfo.Proc.Type == SkillType.Pasv) {//改道具技能为被动技能，将不再响应。
            return;
        }

        // Item skills use slot numbers offset by 100: slot 2 becomes 102.
        SkillSlot slot = new SkillSlot(100 + SlotID, SpellInfo);
        ApplyTarget target = new ApplyTarget();

        // Only self-targeted skills get the owner as target; others keep an empty ApplyTarget.
        if (slot.IsSelf())
        {
            target.Init(_entity);
        }

        _handle = SpellHandleManager.Create(slot, _entity, target);
        _handle.Start();
    }
    private void DeatchSlotSkill() { 
        // No handle exists when the item had no spell or a passive one.
        if (_handle != null) {
            _handle.End();
        }
    }

}
