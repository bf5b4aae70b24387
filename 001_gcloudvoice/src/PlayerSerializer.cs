/*
 * Typed wrappers around ViEntitySerialize for writing and reading Player values and lists, plus
 * helpers that render them as text. Reads from a ViStringIStream return ViEntitySerialize's bool
 * result, while reads from a ViIStream return nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public static class PlayerSerializer
{
    public static void Append(ViOStream OS, Player value)
    {
        ViEntitySerialize.Append(OS, value);
    }

    public static void Append(ViOStream OS, List<Player> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out Player value)
    {
        ViEntitySerialize.Read(IS, out value);
    }

    public static void Read(ViIStream IS, out List<Player> list)
    {
        ViEntitySerialize.Read(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out Player value)
    {
        return ViEntitySerialize.Read(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<Player> list)
    {
        return ViEntitySerialize.Read(IS, out list);
    }

    public static void PrintTo(Player value, ref string strValue)
    {
        // The cast to object makes this a plain reference null check that skips any == operator
        // Player may define. A null value adds nothing.
        if ((object)value != null)
            strValue += value.Name;
    }

    public static void PrintTo(List<Player> list, ref string strValue)
    {
        strValue += '(';
        // Null entries, tested by reference as above, are skipped. Each kept name gets a trailing
        // comma, so names A and B give "(A,B,)" and an empty list gives "()". The list must not be
        // null.
        for (int idx = 0; idx < list.Count; ++idx)
        {
            Player j = list[idx];
            if ((object)j != null)
            {
                strValue += j.Name;
                strValue += ',';
            }
        }
        strValue += ')';
    }

}
