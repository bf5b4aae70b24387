/*
 * Serializes QuestStruct records and lists through SealedDataSerializer. Quests are sent as IDs,
 * or 0 for null, and printed by name.
 */
using System.Collections.Generic;

public static partial class Serializer
{
    public static void Append(ViOStream OS, QuestStruct value)
    {
        SealedDataSerializer.Append(OS, value);
    }
    public static void Append(ViOStream OS, List<QuestStruct> list)
    {
        SealedDataSerializer.Append(OS, list);
    }
    public static void Read(ViIStream IS, out QuestStruct value)
    {
        SealedDataSerializer.Read(IS, out value);
    }
    public static void Read(ViIStream IS, out List<QuestStruct> list)
    {
        SealedDataSerializer.Read(IS, out list);
    }
    public static void PrintTo(QuestStruct value, ref string strValue)
    {
        SealedDataSerializer.PrintTo(value, ref strValue);
    }
    /// <summary>
    /// Null quests are left out of the printed list.
    /// </summary>
    public static void PrintTo(List<QuestStruct> list, ref string strValue)
    {
        SealedDataSerializer.PrintTo(list, ref strValue);
    }
}
