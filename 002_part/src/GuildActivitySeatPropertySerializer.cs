/*
 * Converts a GuildActivitySeatProperty, an unsigned 32-bit Activity and a 64-bit Time1970, to and
 * from binary, string and key-value streams. Activity always comes first, so each reader matches
 * its writer.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class GuildActivitySeatPropertySerializer
{
    public static void Append(ViOStream OS, GuildActivitySeatProperty value)
    {
        ViSerializer<System.UInt32>.Append(OS, value.Activity);
        ViSerializer<System.Int64>.Append(OS, value.Time1970);
    }

    public static void Read(ViIStream IS, out GuildActivitySeatProperty value)
    {
        ViSerializer<System.UInt32>.Read(IS, out value.Activity);
        ViSerializer<System.Int64>.Read(IS, out value.Time1970);
    }

    /// <summary>
    /// Starts from the default value so the out parameter is assigned even when Activity fails to
    /// parse and false returns at once.
    /// </summary>
    public static bool Read(ViStringIStream IS, out GuildActivitySeatProperty value)
    {
        value = default(GuildActivitySeatProperty);

        if (false == ViSerializer<System.UInt32>.Read(IS, out value.Activity))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.Time1970))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, GuildActivitySeatProperty value)
    {
        // With head "seat" the keys are "seat.Activity" and "seat.Time1970".
        ViSerializer<System.UInt32>.Append(OS, head + ".Activity", value.Activity);
        ViSerializer<System.Int64>.Append(OS, head + ".Time1970", value.Time1970);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out GuildActivitySeatProperty value)
    {
        value = new GuildActivitySeatProperty();
        ViSerializer<System.UInt32>.Read(IS, head, out value.Activity);
        ViSerializer<System.Int64>.Read(IS, head, out value.Time1970);
    }
}
