/*
 * Serializes a PartyMemberProperty in this order: the nested Identification, byte Ready, byte
 * AutoReady, uint Icon and short Level. All five methods visit the fields in that order through
 * ViSerializer, so the binary Append and Read share one layout.
 */
using UnityEngine;

/// <summary>
/// PartyMember序列化类
/// </summary>
public static class PartyMemberPropertySerializer
{
    /// <summary>
    /// Ready and AutoReady are two adjacent bytes. Swapping them on only one side would not make a
    /// read fail, but the two values would be exchanged.
    /// </summary>
    public static void Append(ViOStream OS, PartyMemberProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Identification);
        ViSerializer<byte>.Append(OS, value.Ready);
        ViSerializer<byte>.Append(OS, value.AutoReady);
        ViSerializer<uint>.Append(OS, value.Icon);
        ViSerializer<short>.Append(OS, value.Level);
    }

    /// <summary>
    /// Reads mirror Append. value has no prior initialization, so each field must be read here.
    /// </summary>
    public static void Read(ViIStream IS, out PartyMemberProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification);
        ViSerializer<byte>.Read(IS, out value.Ready);
        ViSerializer<byte>.Read(IS, out value.AutoReady);
        ViSerializer<uint>.Read(IS, out value.Icon);
        ViSerializer<short>.Read(IS, out value.Level);
    }

    /// <summary>
    /// Identification is read first; if it fails, the four scalar fields stay at default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out PartyMemberProperty value)
    {
        value = default(PartyMemberProperty);
        if (!ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Ready))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.AutoReady))
        {
            return false;
        }
        if (!ViSerializer<uint>.Read(IS, out value.Icon))
        {
            return false;
        }
        if (!ViSerializer<short>.Read(IS, out value.Level))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keys are head plus each field name, and Identification receives head + ".Identification" as
    /// its own head.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, PartyMemberProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Identification", value.Identification);
        ViSerializer<byte>.Append(OS, head + ".Ready", value.Ready);
        ViSerializer<byte>.Append(OS, head + ".AutoReady", value.AutoReady);
        ViSerializer<uint>.Append(OS, head + ".Icon", value.Icon);
        ViSerializer<short>.Append(OS, head + ".Level", value.Level);
    }

    /// <summary>
    /// Starts from a new instance and reads each field with head unchanged.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out PartyMemberProperty value)
    {
        value = new PartyMemberProperty();
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Identification);
        ViSerializer<byte>.Read(IS, head, out value.Ready);
        ViSerializer<byte>.Read(IS, head, out value.AutoReady);
        ViSerializer<uint>.Read(IS, head, out value.Icon);
        ViSerializer<short>.Read(IS, head, out value.Level);
    }
}
