/*
 * Adapts ViEntitySerialize to CellRecord for single values and lists on binary and string streams,
 * and formats record names as text. Only the string-stream reads report success through their
 * return value.
 */
using System.Collections.Generic;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public static class CellRecordSerializer
{
    public static void Append(ViOStream OS, CellRecord value)
    {
        ViEntitySerialize.Append(OS, value);
    }
    public static void Append(ViOStream OS, List<CellRecord> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out CellRecord value)
    {
        ViEntitySerialize.Read(IS, out value);
    }

    public static void Read(ViIStream IS, out List<CellRecord> list)
    {
        ViEntitySerialize.Read(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out CellRecord value)
    {
        return ViEntitySerialize.Read(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<CellRecord> list)
    {
        return ViEntitySerialize.Read(IS, out list);
    }

    /// <summary>
    /// A null record leaves strValue unchanged.
    /// </summary>
    public static void PrintTo(CellRecord value, ref string strValue)
    {
        if (null != value)
        {
            strValue += value.Name;
        }
    }

    /// <summary>
    /// Appends to the existing string and skips null entries, adding a comma after every name, so
    /// records named A and B give "(A,B,)", and an empty list gives "()".
    /// </summary>
    public static void PrintTo(List<CellRecord> list, ref string strValue)
    {
        strValue += "(";
        for (int i = 0; i < list.Count; ++i)
        {
            CellRecord E = list[i];
            if (null != E)
            {
                strValue += E.Name;
                strValue += ",";
            }
        }
        strValue += ")";
    }
}
