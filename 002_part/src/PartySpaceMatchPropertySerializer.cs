/*
 * Serializes a PartySpaceMatchProperty as int AverageScore, uint Space, long StartTime and short
 * Progress, in that order, for binary, text and keyed dictionary streams via ViSerializer.
 */
using UnityEngine;

/// <summary>
/// PartySpaceMatch序列化类
/// </summary>
public static class PartySpaceMatchPropertySerializer
{
    /// <summary>
    /// AverageScore comes before Space here, the reverse of MatchSpaceScorePropertySerializer, so
    /// the two binary records are not interchangeable even though both hold these two fields.
    /// </summary>
    public static void Append(ViOStream OS, PartySpaceMatchProperty value)
    {
        ViSerializer<int>.Append(OS, value.AverageScore);
        ViSerializer<uint>.Append(OS, value.Space);
        ViSerializer<long>.Append(OS, value.StartTime);
        ViSerializer<short>.Append(OS, value.Progress);
    }

    /// <summary>
    /// Reads in the same order and with the same types as Append; any mismatch shifts every later
    /// field.
    /// </summary>
    public static void Read(ViIStream IS, out PartySpaceMatchProperty value)
    {
        ViSerializer<int>.Read(IS, out value.AverageScore);
        ViSerializer<uint>.Read(IS, out value.Space);
        ViSerializer<long>.Read(IS, out value.StartTime);
        ViSerializer<short>.Read(IS, out value.Progress);
    }

    /// <summary>
    /// Returns false at the first failing field, and the fields after it are left at default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out PartySpaceMatchProperty value)
    {
        value = default(PartySpaceMatchProperty);
        if (!ViSerializer<int>.Read(IS, out value.AverageScore))
        {
            return false;
        }
        if (!ViSerializer<uint>.Read(IS, out value.Space))
        {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.StartTime))
        {
            return false;
        }
        if (!ViSerializer<short>.Read(IS, out value.Progress))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keys are head plus the field name; for example, head "M" gives "M.AverageScore", "M.Space",
    /// "M.StartTime" and "M.Progress".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, PartySpaceMatchProperty value)
    {
        ViSerializer<int>.Append(OS, head + ".AverageScore", value.AverageScore);
        ViSerializer<uint>.Append(OS, head + ".Space", value.Space);
        ViSerializer<long>.Append(OS, head + ".StartTime", value.StartTime);
        ViSerializer<short>.Append(OS, head + ".Progress", value.Progress);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out PartySpaceMatchProperty value)
    {
        value = new PartySpaceMatchProperty();
        ViSerializer<int>.Read(IS, head, out value.AverageScore);
        ViSerializer<uint>.Read(IS, head, out value.Space);
        ViSerializer<long>.Read(IS, head, out value.StartTime);
        ViSerializer<short>.Read(IS, head, out value.Progress);
    }
}
