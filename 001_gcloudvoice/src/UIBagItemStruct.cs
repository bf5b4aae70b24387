/*
 * Builds the UI's view of an item from either a received bag item, whose template is looked up in
 * the sealed item database, or an item record with a given count. GetSkin looks the item up again
 * by ItemId and defers to the record's own skin lookup.
 */
using System;
using UnityEngine;

/// <summary>
/// 物品数据
/// </summary>
public class UIBagItemStruct
{
    public uint ItemId;         // id
    public string Icon;         // 图标
    public string Name;         // 名字
    public string Desc;       // 描述
    public int Count;           // 数量
    public int SalePrice;       // 出售价格
    public ItemClass Class;         // 物品类别
    public ItemType Type;           // 物品类型
    public ItemUseType UseType;     // 使用类型

    public UIBagItemStruct(ReceiveDataItemProperty info)
    {
        // The template doubles as the item ID, and its record supplies every display field.
        ItemId = (uint)info.Template;
        Count = (int)info.StackCount;
        ItemStruct data = ViSealedDB<ItemStruct>.Data((int)info.Template);
        Icon = data.Icon;
        Name = data.Name;
        Desc = data.Desc;
        SalePrice = data.SalePrice;
        Class = (ItemClass)data.Class.Value;
        Type = (ItemType)data.Type.Value;
        UseType = (ItemUseType)data.Use.UseType.Value;
    }
    public UIBagItemStruct(ItemStruct info, int count)
    {
        ItemId = (uint)info.ID;
        Icon = info.Icon;
        Name = info.Name;
        Desc = info.Desc;
        Count = count;
        // Items built from a record and count get a sale price of 0.
        SalePrice = 0;
        Class = (ItemClass)info.Class.Value;
        Type = (ItemType)info.Type.Value;
        UseType = (ItemUseType)info.Use.UseType.Value;
    }

    //重英雄碎片中或者道具效果列表中获取皮肤ID
    public bool GetSkin(ref int skinId)
    {
        ItemStruct item = ViSealedDB<ItemStruct>.Data(ItemId);
        if (item == null)
        {
            return false;
        }
        return item.GetSkin(ref skinId);
    }
}
