/*
 * Serializes PartyMatch entities and lists of them by handing off to ViEntitySerialize, and
 * formats them as text by name. The ViStringIStream overloads report success as a bool; the
 * ViIStream overloads return nothing.
 */
using System.Collections.Generic;
using Common;

public static class PartyMatchSerializer
{
    // Entity
    public static void Append(ViOStream OS, PartyMatch value)
    {
        ViEntitySerialize.Append(OS, value);
    }

    public static void Append(ViOStream OS, List<PartyMatch> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out PartyMatch value)
    {
        ViEntitySerialize.Read<PartyMatch>(IS, out value);
    }

    public static void Read(ViIStream IS, out List<PartyMatch> list)
    {
        ViEntitySerialize.Read<PartyMatch>(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out PartyMatch value)
    {
        return ViEntitySerialize.Read<PartyMatch>(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<PartyMatch> list)
    {
        return ViEntitySerialize.Read<PartyMatch>(IS, out list);
    }

    /// <summary>
    /// A null value leaves strValue unchanged.
    /// </summary>
    public static void PrintTo(PartyMatch value, ref string strValue)
    {
        if (value != null)
            strValue += value.Name;
    }

    /// <summary>
    /// Null entries are skipped and each name gets a trailing comma. For example, names A and B
    /// give "(A,B,)", and an empty list gives "()".
    /// </summary>
    public static void PrintTo(List<PartyMatch> list, ref string strValue)
    {
        strValue += "(";
        for (int i = 0; i != list.Count; ++i)
        {
            PartyMatch entity = list[i];
            if (entity != null)
            {
                strValue += entity.Name;
                strValue += ",";
            }
        }
        strValue += ")";
    }
}
