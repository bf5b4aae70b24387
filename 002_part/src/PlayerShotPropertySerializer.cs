/*
 * Converts a PlayerShotProperty of nine fields to and from a binary stream, a text stream and a
 * named string dictionary. Every method walks the same sequence: Name, NameAlias, Occupation,
 * Gender, Faction, Guild, Level, FightPower, State. The binary and text readers take fields
 * strictly in that sequence. Any new, removed or moved field must change all writers and readers
 * together, or every field after it is read from the wrong place.
 */
using System;

public static class PlayerShotPropertySerializer
{
    public static void Append(ViOStream OS, PlayerShotProperty value)
    {
        ViSerializer<System.String>.Append(OS, value.Name);
        ViSerializer<System.String>.Append(OS, value.NameAlias);
        ViSerializer<System.Byte>.Append(OS, value.Occupation);
        ViSerializer<System.Byte>.Append(OS, value.Gender);
        ViSerializer<System.Byte>.Append(OS, value.Faction);
        ViSerializer<System.String>.Append(OS, value.Guild);
        ViSerializer<System.Int16>.Append(OS, value.Level);
        ViSerializer<System.UInt32>.Append(OS, value.FightPower);
        ViSerializer<System.Byte>.Append(OS, value.State);
    }

    public static void Read(ViIStream IS, out PlayerShotProperty value)
    {
        // The struct is filled through nine out arguments; it is definitely assigned only because
        // every field has one, so a new field needs a line here.
        ViSerializer<System.String>.Read(IS, out value.Name);
        ViSerializer<System.String>.Read(IS, out value.NameAlias);
        ViSerializer<System.Byte>.Read(IS, out value.Occupation);
        ViSerializer<System.Byte>.Read(IS, out value.Gender);
        ViSerializer<System.Byte>.Read(IS, out value.Faction);
        ViSerializer<System.String>.Read(IS, out value.Guild);
        ViSerializer<System.Int16>.Read(IS, out value.Level);
        ViSerializer<System.UInt32>.Read(IS, out value.FightPower);
        ViSerializer<System.Byte>.Read(IS, out value.State);
    }

    public static bool Read(ViStringIStream IS, out PlayerShotProperty value)
    {
        // The value starts from default, with every string null and every number zero, and each
        // check below returns at the first failure.
        value = default(PlayerShotProperty);
        if (!ViSerializer<System.String>.Read(IS, out value.Name))
        {
            return false;
        }

        if (!ViSerializer<System.String>.Read(IS, out value.NameAlias))
        {
            return false;
        }

        if (!ViSerializer<System.Byte>.Read(IS, out value.Occupation))
        {
            return false;
        }

        if (!ViSerializer<System.Byte>.Read(IS, out value.Gender))
        {
            return false;
        }

        if (!ViSerializer<System.Byte>.Read(IS, out value.Faction))
        {
            return false;
        }

        // For example, a failure here leaves Name, NameAlias, Occupation, Gender and Faction
        // parsed, while Guild stays null and Level, FightPower and State stay zero.
        if (!ViSerializer<System.String>.Read(IS, out value.Guild))
        {
            return false;
        }

        if (!ViSerializer<System.Int16>.Read(IS, out value.Level))
        {
            return false;
        }

        if (!ViSerializer<System.UInt32>.Read(IS, out value.FightPower))
        {
            return false;
        }

        if (!ViSerializer<System.Byte>.Read(IS, out value.State))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, PlayerShotProperty value)
    {
        // With head "shot", the entries run from "shot.Name" through "shot.State", one per field,
        // in the same sequence as the binary writer.
        ViSerializer<System.String>.Append(OS, head + ".Name", value.Name);
        ViSerializer<System.String>.Append(OS, head + ".NameAlias", value.NameAlias);
        ViSerializer<System.Byte>.Append(OS, head + ".Occupation", value.Occupation);
        ViSerializer<System.Byte>.Append(OS, head + ".Gender", value.Gender);
        ViSerializer<System.Byte>.Append(OS, head + ".Faction", value.Faction);
        ViSerializer<System.String>.Append(OS, head + ".Guild", value.Guild);
        ViSerializer<System.Int16>.Append(OS, head + ".Level", value.Level);
        ViSerializer<System.UInt32>.Append(OS, head + ".FightPower", value.FightPower);
        ViSerializer<System.Byte>.Append(OS, head + ".State", value.State);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out PlayerShotProperty value)
    {
        // The dictionary reader starts from a new instance and then reads the nine fields in the
        // writer's sequence.
        value = new PlayerShotProperty();
        ViSerializer<System.String>.Read(IS, head, out value.Name);
        ViSerializer<System.String>.Read(IS, head, out value.NameAlias);
        ViSerializer<System.Byte>.Read(IS, head, out value.Occupation);
        ViSerializer<System.Byte>.Read(IS, head, out value.Gender);
        ViSerializer<System.Byte>.Read(IS, head, out value.Faction);
        ViSerializer<System.String>.Read(IS, head, out value.Guild);
        ViSerializer<System.Int16>.Read(IS, head, out value.Level);
        ViSerializer<System.UInt32>.Read(IS, head, out value.FightPower);
        ViSerializer<System.Byte>.Read(IS, head, out value.State);
    }
}
