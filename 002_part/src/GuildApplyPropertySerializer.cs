/*
 * Converts a GuildApplyProperty, a nested PlayerIdentificationProperty followed by a signed 16-bit
 * Level, to and from binary, string and key-value streams. In every method the nested value goes
 * through ViSerializer of its own type at the same position.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class GuildApplyPropertySerializer
{
    public static void Append(ViOStream OS, GuildApplyProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Identification);
        ViSerializer<System.Int16>.Append(OS, value.Level);
    }

    public static void Read(ViIStream IS, out GuildApplyProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification);
        ViSerializer<System.Int16>.Read(IS, out value.Level);
    }

    /// <summary>
    /// Returns false on the first failure. If Identification fails, Level is never attempted and
    /// stays zero.
    /// </summary>
    public static bool Read(ViStringIStream IS, out GuildApplyProperty value)
    {
        value = default(GuildApplyProperty);

        if (false == ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification))
        {
            return false;
        }

        if (false == ViSerializer<System.Int16>.Read(IS, out value.Level))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, GuildApplyProperty value)
    {
        // Keys are head plus field name, so head "apply" gives "apply.Identification" and
        // "apply.Level".
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Identification", value.Identification);
        ViSerializer<System.Int16>.Append(OS, head + ".Level", value.Level);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out GuildApplyProperty value)
    {
        value = new GuildApplyProperty();
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Identification);
        ViSerializer<System.Int16>.Read(IS, head, out value.Level);
    }
}
