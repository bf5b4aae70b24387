/*
 * Serializes a PartyInvitorProperty as a ulong PartyID followed by the nested Leader
 * identification, for binary, text and keyed dictionary streams via ViSerializer.
 */
using UnityEngine;

/// <summary>
/// PartyInvitor序列化类
/// </summary>
public static class PartyInvitorPropertySerializer
{
    /// <summary>
    /// PartyID goes first as ulong; Leader's own encoding comes from
    /// ViSerializer&lt;PlayerIdentificationProperty&gt;.
    /// </summary>
    public static void Append(ViOStream OS, PartyInvitorProperty value)
    {
        ViSerializer<ulong>.Append(OS, value.PartyID);
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Leader);
    }

    public static void Read(ViIStream IS, out PartyInvitorProperty value)
    {
        ViSerializer<ulong>.Read(IS, out value.PartyID);
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Leader);
    }

    /// <summary>
    /// If PartyID fails, Leader is never read and stays at default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out PartyInvitorProperty value)
    {
        value = default(PartyInvitorProperty);
        if (!ViSerializer<ulong>.Read(IS, out value.PartyID))
        {
            return false;
        }
        if (!ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Leader))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Leader receives head + ".Leader" as its head.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, PartyInvitorProperty value)
    {
        ViSerializer<ulong>.Append(OS, head + ".PartyID", value.PartyID);
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Leader", value.Leader);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out PartyInvitorProperty value)
    {
        value = new PartyInvitorProperty();
        ViSerializer<ulong>.Read(IS, head, out value.PartyID);
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Leader);
    }
}
