/*
 * Serializes a MatchSpaceScoreProperty as a uint Space followed by an int AverageScore. This order
 * is used for binary, text and keyed dictionary streams via ViSerializer.
 */
using UnityEngine;

/// <summary>
/// MatchSpaceScore序列化类
/// </summary>
public static class MatchSpaceScorePropertySerializer
{
    /// <summary>
    /// Space is written before AverageScore, and Read must take them in the same order and with the
    /// same types.
    /// </summary>
    public static void Append(ViOStream OS, MatchSpaceScoreProperty value)
    {
        ViSerializer<uint>.Append(OS, value.Space);
        ViSerializer<int>.Append(OS, value.AverageScore);
    }

    public static void Read(ViIStream IS, out MatchSpaceScoreProperty value)
    {
        ViSerializer<uint>.Read(IS, out value.Space);
        ViSerializer<int>.Read(IS, out value.AverageScore);
    }

    /// <summary>
    /// Returns false if either field fails; if Space fails, AverageScore is never read and stays at
    /// default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out MatchSpaceScoreProperty value)
    {
        value = default(MatchSpaceScoreProperty);
        if (!ViSerializer<uint>.Read(IS, out value.Space))
        {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.AverageScore))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keys are head + ".Space" and head + ".AverageScore".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, MatchSpaceScoreProperty value)
    {
        ViSerializer<uint>.Append(OS, head + ".Space", value.Space);
        ViSerializer<int>.Append(OS, head + ".AverageScore", value.AverageScore);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out MatchSpaceScoreProperty value)
    {
        value = new MatchSpaceScoreProperty();
        ViSerializer<uint>.Read(IS, head, out value.Space);
        ViSerializer<int>.Read(IS, head, out value.AverageScore);
    }
}
