/*
 * Converts a GuildSmallSpaceScoreProperty, an unsigned 64-bit ID and a signed 64-bit Score, to and
 * from binary, string and key-value streams, with ID always first.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class GuildSmallSpaceScorePropertySerializer
{
    public static void Append(ViOStream OS, GuildSmallSpaceScoreProperty value)
    {
        ViSerializer<System.UInt64>.Append(OS, value.ID);
        ViSerializer<System.Int64>.Append(OS, value.Score);
    }

    public static void Read(ViIStream IS, out GuildSmallSpaceScoreProperty value)
    {
        ViSerializer<System.UInt64>.Read(IS, out value.ID);
        ViSerializer<System.Int64>.Read(IS, out value.Score);
    }

    /// <summary>
    /// Returns false if ID or Score fails to parse. The default assigned first keeps the out
    /// parameter defined, and Score stays zero when ID fails.
    /// </summary>
    public static bool Read(ViStringIStream IS, out GuildSmallSpaceScoreProperty value)
    {
        value = default(GuildSmallSpaceScoreProperty);

        if (false == ViSerializer<System.UInt64>.Read(IS, out value.ID))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.Score))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, GuildSmallSpaceScoreProperty value)
    {
        // With head "s" the keys are "s.ID" and "s.Score".
        ViSerializer<System.UInt64>.Append(OS, head + ".ID", value.ID);
        ViSerializer<System.Int64>.Append(OS, head + ".Score", value.Score);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out GuildSmallSpaceScoreProperty value)
    {
        value = new GuildSmallSpaceScoreProperty();
        ViSerializer<System.UInt64>.Read(IS, head, out value.ID);
        ViSerializer<System.Int64>.Read(IS, head, out value.Score);
    }
}
