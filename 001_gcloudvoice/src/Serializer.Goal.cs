/*
 * Serializes GoalStruct records and lists by passing each call to SealedDataSerializer, so goals
 * are sent as IDs and printed by name.
 */
using System.Collections.Generic;
public static partial class Serializer
{
    public static void Append(ViOStream OS, GoalStruct value)
    {
        // A null goal is written as ID 0.
        SealedDataSerializer.Append(OS, value);
    }
    public static void Append(ViOStream OS, List<GoalStruct> list)
    {
        SealedDataSerializer.Append(OS, list);
    }
    public static void Read(ViIStream IS, out GoalStruct value)
    {
        SealedDataSerializer.Read(IS, out value);
    }
    public static void Read(ViIStream IS, out List<GoalStruct> list)
    {
        SealedDataSerializer.Read(IS, out list);
    }
    public static void PrintTo(GoalStruct value, ref string strValue)
    {
        SealedDataSerializer.PrintTo(value, ref strValue);
    }
    public static void PrintTo(List<GoalStruct> list, ref string strValue)
    {
        SealedDataSerializer.PrintTo(list, ref strValue);
    }
}
