/*
 * Converts a GuildMessageProperty to and from binary, string and key-value streams. The property
 * holds a byte Type, a 64-bit Time1970, a nested PlayerIdentificationProperty Member, two 64-bit
 * integers and two strings. The IntValue and StringValue slots are written the same way whatever
 * Type holds, since this code never branches on Type. All methods follow one fixed order, on which
 * the sequential readers depend.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class GuildMessagePropertySerializer
{
    public static void Append(ViOStream OS, GuildMessageProperty value)
    {
        ViSerializer<System.Byte>.Append(OS, value.Type);
        ViSerializer<System.Int64>.Append(OS, value.Time1970);
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Member);
        // IntValue0 and IntValue1 share a type, as do StringValue0 and StringValue1. Swapping
        // either pair on one side would not fail but would exchange their contents.
        ViSerializer<System.Int64>.Append(OS, value.IntValue0);
        ViSerializer<System.Int64>.Append(OS, value.IntValue1);
        ViSerializer<System.String>.Append(OS, value.StringValue0);
        ViSerializer<System.String>.Append(OS, value.StringValue1);
    }

    public static void Read(ViIStream IS, out GuildMessageProperty value)
    {
        ViSerializer<System.Byte>.Read(IS, out value.Type);
        ViSerializer<System.Int64>.Read(IS, out value.Time1970);
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Member);
        ViSerializer<System.Int64>.Read(IS, out value.IntValue0);
        ViSerializer<System.Int64>.Read(IS, out value.IntValue1);
        ViSerializer<System.String>.Read(IS, out value.StringValue0);
        ViSerializer<System.String>.Read(IS, out value.StringValue1);
    }

    /// <summary>
    /// Returns false at the first failing field. If StringValue0 fails, for instance, the first
    /// five fields are already set and StringValue1 stays null.
    /// </summary>
    public static bool Read(ViStringIStream IS, out GuildMessageProperty value)
    {
        value = default(GuildMessageProperty);

        if (false == ViSerializer<System.Byte>.Read(IS, out value.Type))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.Time1970))
        {
            return false;
        }

        if (false == ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Member))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.IntValue0))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.IntValue1))
        {
            return false;
        }

        if (false == ViSerializer<System.String>.Read(IS, out value.StringValue0))
        {
            return false;
        }

        if (false == ViSerializer<System.String>.Read(IS, out value.StringValue1))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, GuildMessageProperty value)
    {
        // Keys are head plus a dotted name, so head "msg" gives "msg.Type", "msg.Time1970",
        // "msg.Member", "msg.IntValue0" and so on up to "msg.StringValue1".
        ViSerializer<System.Byte>.Append(OS, head + ".Type", value.Type);
        ViSerializer<System.Int64>.Append(OS, head + ".Time1970", value.Time1970);
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Member", value.Member);
        ViSerializer<System.Int64>.Append(OS, head + ".IntValue0", value.IntValue0);
        ViSerializer<System.Int64>.Append(OS, head + ".IntValue1", value.IntValue1);
        ViSerializer<System.String>.Append(OS, head + ".StringValue0", value.StringValue0);
        ViSerializer<System.String>.Append(OS, head + ".StringValue1", value.StringValue1);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out GuildMessageProperty value)
    {
        value = new GuildMessageProperty();
        ViSerializer<System.Byte>.Read(IS, head, out value.Type);
        ViSerializer<System.Int64>.Read(IS, head, out value.Time1970);
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Member);
        ViSerializer<System.Int64>.Read(IS, head, out value.IntValue0);
        ViSerializer<System.Int64>.Read(IS, head, out value.IntValue1);
        ViSerializer<System.String>.Read(IS, head, out value.StringValue0);
        ViSerializer<System.String>.Read(IS, head, out value.StringValue1);
    }
}
