/// <summary>
/// Item value pairs and the space item record. ItemValueStruct counts as empty when its Value is
/// zero, and SpaceItemStruct counts as empty when its spell key is zero, whatever its other fields
/// hold. A space item holds up to six base values and ten misc values.
/// </summary>
public struct ItemValueStruct
{
    public int Type;
    public int Value;
    public int Reserve_0;

    public bool IsEmpty()
    {
        return Value == 0;
    }
}

public class SpaceItemStruct : ViSealedData
{
    public ViForeignKey<SpaceStruct> Space;

    public ViForeignKey<SpellStruct> ItemSpell;
    public string Description;
    public string SimpleDescription;
    public string Icon2D;
    public ViEnum32<QualityType> ItemQuality;

    public int ItemAttachMask;
    public int Reserve_1;
    public int Reserve_2;

    public int BuyPrice;
    public int SalePrice;

    public int Reserve_4;
    public int Reserve_5;

    public ViStaticArray<ItemValueStruct> BaseValues = new ViStaticArray<ItemValueStruct>(6);
    public ViStaticArray<ViMiscInt32> MiscValue = new ViStaticArray<ViMiscInt32>(10);

    public bool IsEmpty()
    {
        return ItemSpell.Value == 0;
    }
}
