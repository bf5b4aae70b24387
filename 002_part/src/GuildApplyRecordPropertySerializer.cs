/*
 * Converts a GuildApplyRecordProperty, an unsigned 64-bit ID and a signed 64-bit EndTime, to and
 * from binary, string and key-value streams, in ID-then-EndTime order everywhere.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class GuildApplyRecordPropertySerializer
{
    public static void Append(ViOStream OS, GuildApplyRecordProperty value)
    {
        ViSerializer<System.UInt64>.Append(OS, value.ID);
        ViSerializer<System.Int64>.Append(OS, value.EndTime);
    }

    public static void Read(ViIStream IS, out GuildApplyRecordProperty value)
    {
        ViSerializer<System.UInt64>.Read(IS, out value.ID);
        ViSerializer<System.Int64>.Read(IS, out value.EndTime);
    }

    /// <summary>
    /// Returns false as soon as one field fails. Because value was set to default first, the out
    /// parameter is defined on that path.
    /// </summary>
    public static bool Read(ViStringIStream IS, out GuildApplyRecordProperty value)
    {
        value = default(GuildApplyRecordProperty);

        if (false == ViSerializer<System.UInt64>.Read(IS, out value.ID))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.EndTime))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, GuildApplyRecordProperty value)
    {
        // With head "rec" the keys become "rec.ID" and "rec.EndTime".
        ViSerializer<System.UInt64>.Append(OS, head + ".ID", value.ID);
        ViSerializer<System.Int64>.Append(OS, head + ".EndTime", value.EndTime);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out GuildApplyRecordProperty value)
    {
        value = new GuildApplyRecordProperty();
        ViSerializer<System.UInt64>.Read(IS, head, out value.ID);
        ViSerializer<System.Int64>.Read(IS, head, out value.EndTime);
    }
}
