/*
 * Converts a GuildBaseProperty to and from binary, string and key-value streams. Its six fields
 * are an unsigned 64-bit ID, a string Name, a byte Faction, a nested PlayerIdentificationProperty
 * Leader, and two signed 16-bit values, Level and MemberCount. Every method visits them in that
 * order. The binary reader matches values by position alone, so any change to the field list must
 * be made to both binary methods together.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class GuildBasePropertySerializer
{
    public static void Append(ViOStream OS, GuildBaseProperty value)
    {
        ViSerializer<System.UInt64>.Append(OS, value.ID);
        ViSerializer<System.String>.Append(OS, value.Name);
        ViSerializer<System.Byte>.Append(OS, value.Faction);
        // Leader is a nested value, written through ViSerializer of its own type at this position.
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Leader);
        ViSerializer<System.Int16>.Append(OS, value.Level);
        // Level and MemberCount share the Int16 type. Swapping them on one side only would still
        // read without failure but would exchange the two values.
        ViSerializer<System.Int16>.Append(OS, value.MemberCount);
    }

    public static void Read(ViIStream IS, out GuildBaseProperty value)
    {
        ViSerializer<System.UInt64>.Read(IS, out value.ID);
        ViSerializer<System.String>.Read(IS, out value.Name);
        ViSerializer<System.Byte>.Read(IS, out value.Faction);
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Leader);
        ViSerializer<System.Int16>.Read(IS, out value.Level);
        ViSerializer<System.Int16>.Read(IS, out value.MemberCount);
    }

    /// <summary>
    /// Stops at the first field that fails. A failure on Leader, for example, returns false with
    /// ID, Name and Faction read, and Level and MemberCount left at zero.
    /// </summary>
    public static bool Read(ViStringIStream IS, out GuildBaseProperty value)
    {
        value = default(GuildBaseProperty);

        if (false == ViSerializer<System.UInt64>.Read(IS, out value.ID))
        {
            return false;
        }

        if (false == ViSerializer<System.String>.Read(IS, out value.Name))
        {
            return false;
        }

        if (false == ViSerializer<System.Byte>.Read(IS, out value.Faction))
        {
            return false;
        }

        if (false == ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Leader))
        {
            return false;
        }

        if (false == ViSerializer<System.Int16>.Read(IS, out value.Level))
        {
            return false;
        }

        if (false == ViSerializer<System.Int16>.Read(IS, out value.MemberCount))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, GuildBaseProperty value)
    {
        // Keys are head plus a dotted field name, so head "g" yields "g.ID", "g.Name",
        // "g.Faction", "g.Leader", "g.Level" and "g.MemberCount".
        ViSerializer<System.UInt64>.Append(OS, head + ".ID", value.ID);
        ViSerializer<System.String>.Append(OS, head + ".Name", value.Name);
        ViSerializer<System.Byte>.Append(OS, head + ".Faction", value.Faction);
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Leader", value.Leader);
        ViSerializer<System.Int16>.Append(OS, head + ".Level", value.Level);
        ViSerializer<System.Int16>.Append(OS, head + ".MemberCount", value.MemberCount);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out GuildBaseProperty value)
    {
        value = new GuildBaseProperty();
        ViSerializer<System.UInt64>.Read(IS, head, out value.ID);
        ViSerializer<System.String>.Read(IS, head, out value.Name);
        ViSerializer<System.Byte>.Read(IS, head, out value.Faction);
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Leader);
        ViSerializer<System.Int16>.Read(IS, head, out value.Level);
        ViSerializer<System.Int16>.Read(IS, head, out value.MemberCount);
    }
}
