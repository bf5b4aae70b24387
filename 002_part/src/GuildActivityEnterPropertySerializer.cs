/*
 * Converts a GuildActivityEnterProperty, two signed 16-bit counts EnterCount and BuyCount, to and
 * from binary, string and key-value streams. Every method handles EnterCount first.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class GuildActivityEnterPropertySerializer
{
    /// <summary>
    /// Both fields are Int16, so if this order ever differed from Read's, nothing would fail;
    /// EnterCount and BuyCount would simply be swapped.
    /// </summary>
    public static void Append(ViOStream OS, GuildActivityEnterProperty value)
    {
        ViSerializer<System.Int16>.Append(OS, value.EnterCount);
        ViSerializer<System.Int16>.Append(OS, value.BuyCount);
    }

    public static void Read(ViIStream IS, out GuildActivityEnterProperty value)
    {
        ViSerializer<System.Int16>.Read(IS, out value.EnterCount);
        ViSerializer<System.Int16>.Read(IS, out value.BuyCount);
    }

    /// <summary>
    /// Returns false if either count fails to parse. When only BuyCount fails, EnterCount keeps its
    /// parsed value.
    /// </summary>
    public static bool Read(ViStringIStream IS, out GuildActivityEnterProperty value)
    {
        value = default(GuildActivityEnterProperty);

        if (false == ViSerializer<System.Int16>.Read(IS, out value.EnterCount))
        {
            return false;
        }

        if (false == ViSerializer<System.Int16>.Read(IS, out value.BuyCount))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, GuildActivityEnterProperty value)
    {
        ViSerializer<System.Int16>.Append(OS, head + ".EnterCount", value.EnterCount);
        ViSerializer<System.Int16>.Append(OS, head + ".BuyCount", value.BuyCount);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out GuildActivityEnterProperty value)
    {
        value = new GuildActivityEnterProperty();
        ViSerializer<System.Int16>.Read(IS, head, out value.EnterCount);
        ViSerializer<System.Int16>.Read(IS, head, out value.BuyCount);
    }
}
