/*
 * Serializes PVPSpaceManager entities and lists of them by handing off to ViEntitySerialize, and
 * formats them as text by name. The ViStringIStream overloads report success as a bool; the
 * ViIStream overloads return nothing.
 */
using System.Collections.Generic;
using Common;

public static class PVPSpaceManagerSerializer
{
    // Entity
    public static void Append(ViOStream OS, PVPSpaceManager value)
    {
        ViEntitySerialize.Append(OS, value);
    }

    public static void Append(ViOStream OS, List<PVPSpaceManager> list)
    {
        ViEntitySerialize.Append(OS, list);
    }

    public static void Read(ViIStream IS, out PVPSpaceManager value)
    {
        ViEntitySerialize.Read<PVPSpaceManager>(IS, out value);
    }

    public static void Read(ViIStream IS, out List<PVPSpaceManager> list)
    {
        ViEntitySerialize.Read<PVPSpaceManager>(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out PVPSpaceManager value)
    {
        return ViEntitySerialize.Read<PVPSpaceManager>(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<PVPSpaceManager> list)
    {
        return ViEntitySerialize.Read<PVPSpaceManager>(IS, out list);
    }

    /// <summary>
    /// A null value leaves strValue unchanged.
    /// </summary>
    public static void PrintTo(PVPSpaceManager value, ref string strValue)
    {
        if (value != null)
            strValue += value.Name;
    }

    /// <summary>
    /// Null entries are skipped and each name gets a trailing comma. For example, names A and B
    /// give "(A,B,)", and an empty list gives "()".
    /// </summary>
    public static void PrintTo(List<PVPSpaceManager> list, ref string strValue)
    {
        strValue += "(";
        for (int i = 0; i != list.Count; ++i)
        {
            PVPSpaceManager entity = list[i];
            if (entity != null)
            {
                strValue += entity.Name;
                strValue += ",";
            }
        }
        strValue += ")";
    }
}
