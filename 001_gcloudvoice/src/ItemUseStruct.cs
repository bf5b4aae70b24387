/*
 * Item use data: a use type, up to three attribute entries with percent and flat values, gift
 * contents, and four keyed misc values from which a skin id is read.
 */
using System;

public class UnitAttributeStruct
{
    public ViEnum32<UnitAttributeType> Type;
    public int Perc;
    public int Value;
}

public class AttrContentStruct
{
    private static readonly uint ATTR_COUNT_MAX = 3;			// 基础属性内容数量
    public ViStaticArray<UnitAttributeStruct> Attrs = new ViStaticArray<UnitAttributeStruct>(ATTR_COUNT_MAX);
}

public class ItemUseStruct
{
    private static readonly uint MISC_VALUE_MAX = 4;				// 杂项值的最大数量

    public ViEnum32<ItemUseType> UseType;						// 使用类型
    public AttrContentStruct AttrContent = new AttrContentStruct(); // 属性
    public GiftContentStruct GiftContent = new GiftContentStruct(); // 礼包

    public ViStaticArray<ViMiscInt32> MiscValues = new ViStaticArray<ViMiscInt32>(MISC_VALUE_MAX);

    public bool GetSkin(ref int skinId)
    {
        // Reads the "Skin" misc key and passes the helper's bool result straight back to callers
        // such as ItemStruct.GetSkin.
        return ViMiscInt32Assisstant.GetValue(MiscValues, "Skin", ref skinId);
    }
}
