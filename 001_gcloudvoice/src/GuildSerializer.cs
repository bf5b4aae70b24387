/*
 * Serializes Guild entities and lists of them by handing off to ViEntitySerialize, and formats
 * them as text by name. The ViStringIStream overloads report success as a bool; the ViIStream
 * overloads return nothing.
 */
using System.Collections.Generic;
using Common;

public static class GuildSerializer
{
    // Entity
    public static void Append(ViOStream OS, Guild value)
    {
        ViEntitySerialize.Append(OS, value);
    }

    public static void Append(ViOStream OS, List<Guild> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out Guild value)
    {
        ViEntitySerialize.Read<Guild>(IS, out value);
    }

    public static void Read(ViIStream IS, out List<Guild> list)
    {
        ViEntitySerialize.Read<Guild>(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out Guild value)
    {
        return ViEntitySerialize.Read<Guild>(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<Guild> list)
    {
        return ViEntitySerialize.Read<Guild>(IS, out list);
    }

    /// <summary>
    /// A null value leaves strValue unchanged.
    /// </summary>
    public static void PrintTo(Guild value, ref string strValue)
    {
        if (value != null)
            strValue += value.Name;
    }

    /// <summary>
    /// Null entries are skipped and each name gets a trailing comma. For example, names A and B
    /// give "(A,B,)", and an empty list gives "()".
    /// </summary>
    public static void PrintTo(List<Guild> list, ref string strValue)
    {
        strValue += "(";
        for (int i = 0; i != list.Count; ++i)
        {
            Guild entity = list[i];
            if (entity != null)
            {
                strValue += entity.Name;
                strValue += ",";
            }
        }
        strValue += ")";
    }
}
