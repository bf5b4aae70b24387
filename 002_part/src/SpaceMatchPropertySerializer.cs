/*
 * Serializes a SpaceMatchProperty in this order: the nested Identification, ulong PartyID, short
 * Level and int FightPower. The same order is used for binary, text and keyed dictionary streams
 * through ViSerializer.
 */
using UnityEngine;

/// <summary>
/// SpaceMatch序列化类
/// </summary>
public static class SpaceMatchPropertySerializer
{
    /// <summary>
    /// Identification is written first with its own encoding, so its encoded size decides where
    /// PartyID starts in the binary stream.
    /// </summary>
    public static void Append(ViOStream OS, SpaceMatchProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Identification);
        ViSerializer<ulong>.Append(OS, value.PartyID);
        ViSerializer<short>.Append(OS, value.Level);
        ViSerializer<int>.Append(OS, value.FightPower);
    }

    /// <summary>
    /// Reads mirror Append in order and type, and value is filled only through its fields.
    /// </summary>
    public static void Read(ViIStream IS, out SpaceMatchProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification);
        ViSerializer<ulong>.Read(IS, out value.PartyID);
        ViSerializer<short>.Read(IS, out value.Level);
        ViSerializer<int>.Read(IS, out value.FightPower);
    }

    /// <summary>
    /// Fails fast: if Identification fails, nothing else is read and the other three fields stay at
    /// default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out SpaceMatchProperty value)
    {
        value = default(SpaceMatchProperty);
        if (!ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification))
        {
            return false;
        }
        if (!ViSerializer<ulong>.Read(IS, out value.PartyID))
        {
            return false;
        }
        if (!ViSerializer<short>.Read(IS, out value.Level))
        {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.FightPower))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Identification is keyed under head + ".Identification", and each scalar under head plus its
    /// name.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, SpaceMatchProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Identification", value.Identification);
        ViSerializer<ulong>.Append(OS, head + ".PartyID", value.PartyID);
        ViSerializer<short>.Append(OS, head + ".Level", value.Level);
        ViSerializer<int>.Append(OS, head + ".FightPower", value.FightPower);
    }

    /// <summary>
    /// Starts from a new instance and passes head unchanged to each field read.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out SpaceMatchProperty value)
    {
        value = new SpaceMatchProperty();
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Identification);
        ViSerializer<ulong>.Read(IS, head, out value.PartyID);
        ViSerializer<short>.Read(IS, head, out value.Level);
        ViSerializer<int>.Read(IS, head, out value.FightPower);
    }
}
