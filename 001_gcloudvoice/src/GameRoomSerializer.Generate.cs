/*
 * Forwards GameRoom value and list serialization to ViEntitySerialize on binary and string
 * streams, and appends room names to a string. The string-stream reads return a success flag.
 */
using System.Collections.Generic;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public static class GameRoomSerializer
{
    public static void Append(ViOStream OS, GameRoom value)
    {
        ViEntitySerialize.Append(OS, value);
    }
    public static void Append(ViOStream OS, List<GameRoom> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out GameRoom value)
    {
        ViEntitySerialize.Read(IS, out value);
    }

    public static void Read(ViIStream IS, out List<GameRoom> list)
    {
        ViEntitySerialize.Read(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out GameRoom value)
    {
        return ViEntitySerialize.Read(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<GameRoom> list)
    {
        return ViEntitySerialize.Read(IS, out list);
    }

    /// <summary>
    /// A null room leaves strValue as it was.
    /// </summary>
    public static void PrintTo(GameRoom value, ref string strValue)
    {
        if (null != value)
        {
            strValue += value.Name;
        }
    }

    /// <summary>
    /// Skips null rooms and puts a comma after each name, so rooms A and B give "(A,B,)", and an
    /// empty list gives "()".
    /// </summary>
    public static void PrintTo(List<GameRoom> list, ref string strValue)
    {
        strValue += "(";
        for (int i = 0; i < list.Count; ++i)
        {
            GameRoom E = list[i];
            if (null != E)
            {
                strValue += E.Name;
                strValue += ",";
            }
        }
        strValue += ")";
    }
}
