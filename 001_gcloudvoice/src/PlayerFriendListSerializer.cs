/*
 * Typed wrappers around ViEntitySerialize that write and read PlayerFriendList values and lists,
 * plus helpers that render them as text. Reads from a ViStringIStream return ViEntitySerialize's
 * bool result, while reads from a ViIStream return nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public static class PlayerFriendListSerializer
{
    public static void Append(ViOStream OS, PlayerFriendList value)
    {
        ViEntitySerialize.Append(OS, value);
    }

    public static void Append(ViOStream OS, List<PlayerFriendList> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out PlayerFriendList value)
    {
        ViEntitySerialize.Read(IS, out value);
    }

    public static void Read(ViIStream IS, out List<PlayerFriendList> list)
    {
        ViEntitySerialize.Read(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out PlayerFriendList value)
    {
        return ViEntitySerialize.Read(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<PlayerFriendList> list)
    {
        return ViEntitySerialize.Read(IS, out list);
    }

    public static void PrintTo(PlayerFriendList value, ref string strValue)
    {
        // A null value adds nothing to strValue.
        if (value != null)
            strValue += value.Name;
    }

    public static void PrintTo(List<PlayerFriendList> list, ref string strValue)
    {
        strValue += '(';
        // Null entries are skipped and each kept name ends with a comma, so names A and B give
        // "(A,B,)" and an empty list gives "()". The list must not be null.
        for (int idx = 0; idx < list.Count; ++idx)
        {
            PlayerFriendList j = list[idx];
            if (j != null)
            {
                strValue += j.Name;
                strValue += ',';
            }
        }
        strValue += ')';
    }

}
