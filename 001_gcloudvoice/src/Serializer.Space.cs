/*
 * Serializes SpaceStruct records and lists through SealedDataSerializer. Each space is sent as its
 * ID, or 0 for null, read back through ViSealedDB and printed by name.
 */
using System.Collections.Generic;
public static partial class Serializer
{
    public static void Append(ViOStream OS, SpaceStruct value)
    {
        SealedDataSerializer.Append(OS, value);
    }
    public static void Append(ViOStream OS, List<SpaceStruct> list)
    {
        SealedDataSerializer.Append(OS, list);
    }
    public static void Read(ViIStream IS, out SpaceStruct value)
    {
        SealedDataSerializer.Read(IS, out value);
    }
    /// <summary>
    /// A count larger than the remaining bytes reads as an empty list.
    /// </summary>
    public static void Read(ViIStream IS, out List<SpaceStruct> list)
    {
        SealedDataSerializer.Read(IS, out list);
    }
    public static void PrintTo(SpaceStruct value, ref string strValue)
    {
        SealedDataSerializer.PrintTo(value, ref strValue);
    }
    public static void PrintTo(List<SpaceStruct> list, ref string strValue)
    {
        SealedDataSerializer.PrintTo(list, ref strValue);
    }
}
