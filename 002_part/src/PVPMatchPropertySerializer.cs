/*
 * Serializes a PVPMatchProperty as uint Space, int Size and int PlayerCount, in that order, for
 * binary, text and keyed dictionary streams through ViSerializer.
 */
using UnityEngine;

/// <summary>
/// PVPMatch序列化类
/// </summary>
public static class PVPMatchPropertySerializer
{
    /// <summary>
    /// Size and PlayerCount are both int and adjacent. Swapping them in only Append or only Read
    /// would still read without error, but the two values would be exchanged.
    /// </summary>
    public static void Append(ViOStream OS, PVPMatchProperty value)
    {
        ViSerializer<uint>.Append(OS, value.Space);
        ViSerializer<int>.Append(OS, value.Size);
        ViSerializer<int>.Append(OS, value.PlayerCount);
    }

    public static void Read(ViIStream IS, out PVPMatchProperty value)
    {
        ViSerializer<uint>.Read(IS, out value.Space);
        ViSerializer<int>.Read(IS, out value.Size);
        ViSerializer<int>.Read(IS, out value.PlayerCount);
    }

    /// <summary>
    /// Fails at the first field that does not parse; the fields after it stay at default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out PVPMatchProperty value)
    {
        value = default(PVPMatchProperty);
        if (!ViSerializer<uint>.Read(IS, out value.Space))
        {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.Size))
        {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.PlayerCount))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keys are head + ".Space", head + ".Size" and head + ".PlayerCount".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, PVPMatchProperty value)
    {
        ViSerializer<uint>.Append(OS, head + ".Space", value.Space);
        ViSerializer<int>.Append(OS, head + ".Size", value.Size);
        ViSerializer<int>.Append(OS, head + ".PlayerCount", value.PlayerCount);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out PVPMatchProperty value)
    {
        value = new PVPMatchProperty();
        ViSerializer<uint>.Read(IS, head, out value.Space);
        ViSerializer<int>.Read(IS, head, out value.Size);
        ViSerializer<int>.Read(IS, head, out value.PlayerCount);
    }
}
