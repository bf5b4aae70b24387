/*
 * Serializes a SpaceMatchReadyProperty in this order: the nested Identification, uint Icon, byte
 * Ready and byte State. The same order is used for binary, text and keyed dictionary streams via
 * ViSerializer.
 */
using UnityEngine;

/// <summary>
/// SpaceMatchReady序列化类
/// </summary>
public static class SpaceMatchReadyPropertySerializer
{
    /// <summary>
    /// Compared with PartyMemberPropertySerializer, Icon comes right after Identification and there
    /// is no AutoReady or Level, so the two layouts differ even where field names match.
    /// </summary>
    public static void Append(ViOStream OS, SpaceMatchReadyProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Identification);
        ViSerializer<uint>.Append(OS, value.Icon);
        // Ready and State are adjacent bytes. Swapping them on one side alone would read without
        // error, but the two values would be exchanged.
        ViSerializer<byte>.Append(OS, value.Ready);
        ViSerializer<byte>.Append(OS, value.State);
    }

    public static void Read(ViIStream IS, out SpaceMatchReadyProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification);
        ViSerializer<uint>.Read(IS, out value.Icon);
        ViSerializer<byte>.Read(IS, out value.Ready);
        ViSerializer<byte>.Read(IS, out value.State);
    }

    /// <summary>
    /// Returns true only when all four fields parse; after a failure, the fields that follow stay
    /// at default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out SpaceMatchReadyProperty value)
    {
        value = default(SpaceMatchReadyProperty);
        if (!ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification))
        {
            return false;
        }
        if (!ViSerializer<uint>.Read(IS, out value.Icon))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Ready))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.State))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keys are head plus each field name, and Identification receives head + ".Identification" as
    /// its head.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, SpaceMatchReadyProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Identification", value.Identification);
        ViSerializer<uint>.Append(OS, head + ".Icon", value.Icon);
        ViSerializer<byte>.Append(OS, head + ".Ready", value.Ready);
        ViSerializer<byte>.Append(OS, head + ".State", value.State);
    }

    /// <summary>
    /// Starts from a new instance and reads each field with head as given.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out SpaceMatchReadyProperty value)
    {
        value = new SpaceMatchReadyProperty();
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Identification);
        ViSerializer<uint>.Read(IS, head, out value.Icon);
        ViSerializer<byte>.Read(IS, head, out value.Ready);
        ViSerializer<byte>.Read(IS, head, out value.State);
    }
}
