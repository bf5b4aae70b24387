/*
 * Serializes ItemStruct records through SealedDataSerializer and formats item-count pairs as text.
 */
using System.Collections.Generic;

public static partial class Serializer
{
    public static void Append(ViOStream OS, ItemStruct value)
    {
        SealedDataSerializer.Append(OS, value);
    }
    public static void Append(ViOStream OS, List<ItemStruct> list)
    {
        SealedDataSerializer.Append(OS, list);
    }
    public static void Read(ViIStream IS, out ItemStruct value)
    {
        SealedDataSerializer.Read(IS, out value);
    }
    public static void Read(ViIStream IS, out List<ItemStruct> list)
    {
        SealedDataSerializer.Read(IS, out list);
    }
    public static void PrintTo(ItemStruct value, ref string strValue)
    {
        SealedDataSerializer.PrintTo(value, ref strValue);
    }
    public static void PrintTo(List<ItemStruct> list, ref string strValue)
    {
        SealedDataSerializer.PrintTo(list, ref strValue);
    }
    public static void PrintTo(ItemCountProperty value, ref string strValue)
    {
        // Looks the item ID up in ViSealedDB and prints name*count; for example, an item named
        // Potion with Count 3 prints as Potion*3.
        strValue += ViSealedDB<ItemStruct>.Data(value.Item).Name + "*" + value.Count;
    }
    public static void PrintTo(List<ItemCountProperty> list, ref string strValue)
    {
        // Joined with commas; unlike the sealed-data list printer, it skips no entries.
        bool bFirst = true;
        foreach (ItemCountProperty value in list)
        {
            if (bFirst)
                bFirst = false;
            else
                strValue += ",";
            PrintTo(value, ref strValue);
        }
    }
}
