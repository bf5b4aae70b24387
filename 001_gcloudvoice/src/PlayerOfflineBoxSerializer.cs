/*
 * Typed wrappers around ViEntitySerialize for writing and reading PlayerOfflineBox values and
 * lists, plus helpers that render them as text. Reads from a ViStringIStream return
 * ViEntitySerialize's bool result, while reads from a ViIStream return nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public static class PlayerOfflineBoxSerializer
{
    public static void Append(ViOStream OS, PlayerOfflineBox value)
    {
        ViEntitySerialize.Append(OS, value);
    }

    public static void Append(ViOStream OS, List<PlayerOfflineBox> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out PlayerOfflineBox value)
    {
        ViEntitySerialize.Read(IS, out value);
    }

    public static void Read(ViIStream IS, out List<PlayerOfflineBox> list)
    {
        ViEntitySerialize.Read(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out PlayerOfflineBox value)
    {
        return ViEntitySerialize.Read(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<PlayerOfflineBox> list)
    {
        return ViEntitySerialize.Read(IS, out list);
    }

    public static void PrintTo(PlayerOfflineBox value, ref string strValue)
    {
        // A null value leaves strValue unchanged.
        if (value != null)
            strValue += value.Name;
    }

    public static void PrintTo(List<PlayerOfflineBox> list, ref string strValue)
    {
        strValue += '(';
        // Null entries are skipped and every kept name is followed by a comma, so names A and B
        // give "(A,B,)" and an empty list gives "()". The list must not be null.
        for (int idx = 0; idx < list.Count; ++idx)
        {
            PlayerOfflineBox j = list[idx];
            if (j != null)
            {
                strValue += j.Name;
                strValue += ',';
            }
        }
        strValue += ')';
    }

}
