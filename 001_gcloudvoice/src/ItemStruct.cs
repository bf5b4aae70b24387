/*
 * Item table record with display data, class, type, price, use data and keyed misc values. The
 * chip count and the skin id are read by key from the misc values.
 */
using System;

// 物品表
public class ItemStruct : ViSealedData
{
    public string Icon;												// 物品显示图片
    public string Desc;												// 物品显示描述
    public int Level;												// 物品等级

    public ViEnum32<ItemClass> Class;								// 物品种类：消耗，装备
    public ViEnum32<ItemType> Type;									// 物品类型：头盔，胸甲，武器

    public int SalePrice;											// 售出金币价格

    public ItemUseStruct Use = new ItemUseStruct();					// 物品使用

    private static readonly uint MISC_VALUE_MAX = 3;				// 杂项值的最大数量

    public ViStaticArray<ViMiscInt32> MiscValues = new ViStaticArray<ViMiscInt32>(MISC_VALUE_MAX); // 其他

    public int GetChipCount()
    {
        // The lookup's result is discarded; count starts at 0 and is returned as the helper leaves
        // it.
        int count = 0;
        ViMiscInt32Assisstant.GetValue(MiscValues, "ChipCount", ref count);
        return count;
    }

    public bool GetSkin(ref int skinId)
    {
        return Use.GetSkin(ref skinId);
    }
}
