/*
 * Typed wrappers around ViEntitySerialize for writing and reading PlayerGuild values and lists,
 * plus helpers that render them as text. Reads from a ViStringIStream return ViEntitySerialize's
 * bool result, while reads from a ViIStream return nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public static class PlayerGuildSerializer
{
    public static void Append(ViOStream OS, PlayerGuild value)
    {
        ViEntitySerialize.Append(OS, value);
    }

    public static void Append(ViOStream OS, List<PlayerGuild> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out PlayerGuild value)
    {
        ViEntitySerialize.Read(IS, out value);
    }

    public static void Read(ViIStream IS, out List<PlayerGuild> list)
    {
        ViEntitySerialize.Read(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out PlayerGuild value)
    {
        return ViEntitySerialize.Read(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<PlayerGuild> list)
    {
        return ViEntitySerialize.Read(IS, out list);
    }

    public static void PrintTo(PlayerGuild value, ref string strValue)
    {
        // A null value leaves strValue unchanged.
        if (value != null)
            strValue += value.Name;
    }

    public static void PrintTo(List<PlayerGuild> list, ref string strValue)
    {
        strValue += '(';
        // Null entries are skipped and every kept name gets a trailing comma, so names A and B
        // give "(A,B,)" and an empty list gives "()". The list must not be null.
        for (int idx = 0; idx < list.Count; ++idx)
        {
            PlayerGuild j = list[idx];
            if (j != null)
            {
                strValue += j.Name;
                strValue += ',';
            }
        }
        strValue += ')';
    }

}
