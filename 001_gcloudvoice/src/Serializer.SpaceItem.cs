/*
 * Serializes SpaceItemStruct records and lists through SealedDataSerializer. Each record is sent
 * as its ID, or 0 for null, looked up in ViSealedDB on read and printed by name.
 */
using System.Collections.Generic;

public static partial class Serializer
{
    /// <summary>
    /// Writes the record's ID as a uint.
    /// </summary>
    public static void Append(ViOStream OS, SpaceItemStruct value)
    {
        SealedDataSerializer.Append(OS, value);
    }
    public static void Append(ViOStream OS, List<SpaceItemStruct> list)
    {
        SealedDataSerializer.Append(OS, list);
    }
    public static void Read(ViIStream IS, out SpaceItemStruct value)
    {
        SealedDataSerializer.Read(IS, out value);
    }
    public static void Read(ViIStream IS, out List<SpaceItemStruct> list)
    {
        SealedDataSerializer.Read(IS, out list);
    }
    public static void PrintTo(SpaceItemStruct value, ref string strValue)
    {
        SealedDataSerializer.PrintTo(value, ref strValue);
    }
    public static void PrintTo(List<SpaceItemStruct> list, ref string strValue)
    {
        SealedDataSerializer.PrintTo(list, ref strValue);
    }
}
