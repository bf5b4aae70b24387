/*
 * Converts a GuildActivityProperty to and from binary, string and key-value streams. The property
 * holds an unsigned 64-bit Leader, a byte State, a 64-bit StartTime1970 and a signed 16-bit Count.
 * Every method visits the four fields in this order. The binary reader relies on that order
 * because the binary calls pass no field names.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class GuildActivityPropertySerializer
{
    public static void Append(ViOStream OS, GuildActivityProperty value)
    {
        ViSerializer<System.UInt64>.Append(OS, value.Leader);
        ViSerializer<System.Byte>.Append(OS, value.State);
        ViSerializer<System.Int64>.Append(OS, value.StartTime1970);
        ViSerializer<System.Int16>.Append(OS, value.Count);
    }

    public static void Read(ViIStream IS, out GuildActivityProperty value)
    {
        ViSerializer<System.UInt64>.Read(IS, out value.Leader);
        ViSerializer<System.Byte>.Read(IS, out value.State);
        ViSerializer<System.Int64>.Read(IS, out value.StartTime1970);
        ViSerializer<System.Int16>.Read(IS, out value.Count);
    }

    /// <summary>
    /// Reads Leader, State, StartTime1970 and Count in turn and returns at the first false. A
    /// failure on StartTime1970 therefore leaves Leader and State set and the last two fields at
    /// zero.
    /// </summary>
    public static bool Read(ViStringIStream IS, out GuildActivityProperty value)
    {
        value = default(GuildActivityProperty);

        if (false == ViSerializer<System.UInt64>.Read(IS, out value.Leader))
        {
            return false;
        }

        if (false == ViSerializer<System.Byte>.Read(IS, out value.State))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.StartTime1970))
        {
            return false;
        }

        if (false == ViSerializer<System.Int16>.Read(IS, out value.Count))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, GuildActivityProperty value)
    {
        // Keys take the form head plus field name: with head "act" they are "act.Leader",
        // "act.State", "act.StartTime1970" and "act.Count".
        ViSerializer<System.UInt64>.Append(OS, head + ".Leader", value.Leader);
        ViSerializer<System.Byte>.Append(OS, head + ".State", value.State);
        ViSerializer<System.Int64>.Append(OS, head + ".StartTime1970", value.StartTime1970);
        ViSerializer<System.Int16>.Append(OS, head + ".Count", value.Count);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out GuildActivityProperty value)
    {
        value = new GuildActivityProperty();
        ViSerializer<System.UInt64>.Read(IS, head, out value.Leader);
        ViSerializer<System.Byte>.Read(IS, head, out value.State);
        ViSerializer<System.Int64>.Read(IS, head, out value.StartTime1970);
        ViSerializer<System.Int16>.Read(IS, head, out value.Count);
    }
}
