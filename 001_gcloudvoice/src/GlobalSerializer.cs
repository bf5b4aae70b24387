/*
 * Serializes Global entities and lists of them by handing off to ViEntitySerialize, and formats
 * them as text by name. The ViStringIStream overloads report success as a bool; the ViIStream
 * overloads return nothing.
 */
using System.Collections.Generic;
using Common;

public static class GlobalSerializer
{
    // Entity
    public static void Append(ViOStream OS, Global value)
    {
        ViEntitySerialize.Append(OS, value);
    }

    public static void Append(ViOStream OS, List<Global> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out Global value)
    {
        ViEntitySerialize.Read<Global>(IS, out value);
    }

    public static void Read(ViIStream IS, out List<Global> list)
    {
        ViEntitySerialize.Read<Global>(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out Global value)
    {
        return ViEntitySerialize.Read<Global>(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<Global> list)
    {
        return ViEntitySerialize.Read<Global>(IS, out list);
    }

    /// <summary>
    /// A null value leaves strValue unchanged.
    /// </summary>
    public static void PrintTo(Global value, ref string strValue)
    {
        if (value != null)
            strValue += value.Name;
    }

    /// <summary>
    /// Null entries are skipped and each name gets a trailing comma. For example, names A and B
    /// give "(A,B,)", and an empty list gives "()".
    /// </summary>
    public static void PrintTo(List<Global> list, ref string strValue)
    {
        strValue += "(";
        for (int i = 0; i != list.Count; ++i)
        {
            Global entity = list[i];
            if (entity != null)
            {
                strValue += entity.Name;
                strValue += ",";
            }
        }
        strValue += ")";
    }
}
