/*
 * Adapts the generic entity serialization in ViEntitySerialize to CellPlayer, for single values
 * and lists on both binary and string streams. It also formats CellPlayer names for display. Only
 * the string-stream reads return a success flag.
 */
using System.Collections.Generic;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public static class CellPlayerSerializer
{
    public static void Append(ViOStream OS, CellPlayer value)
    {
        ViEntitySerialize.Append(OS, value);
    }
    public static void Append(ViOStream OS, List<CellPlayer> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out CellPlayer value)
    {
        ViEntitySerialize.Read(IS, out value);
    }

    public static void Read(ViIStream IS, out List<CellPlayer> list)
    {
        ViEntitySerialize.Read(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out CellPlayer value)
    {
        return ViEntitySerialize.Read(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<CellPlayer> list)
    {
        return ViEntitySerialize.Read(IS, out list);
    }

    /// <summary>
    /// A null value appends nothing, leaving strValue unchanged.
    /// </summary>
    public static void PrintTo(CellPlayer value, ref string strValue)
    {
        if (null != value)
        {
            strValue += value.Name;
        }
    }

    /// <summary>
    /// Appends to the existing string. Null entries are skipped and each name gets a trailing
    /// comma, so names A, B and a null give "(A,B,)", and an empty list gives "()".
    /// </summary>
    public static void PrintTo(List<CellPlayer> list, ref string strValue)
    {
        strValue += "(";
        for (int i = 0; i < list.Count; ++i)
        {
            CellPlayer E = list[i];
            if (null != E)
            {
                strValue += E.Name;
                strValue += ",";
            }
        }
        strValue += ")";
    }
}
