/*
 * Converts a PlayerIdentificationProperty to and from a binary stream, a text stream and a named
 * string dictionary. Every method handles the UInt64 ID, then Name, then NameAlias. Binary and
 * text readers consume the fields in the order their writers emit them, so the sequences have to
 * stay matched.
 */
using System;

public static class PlayerIdentificationPropertySerializer
{
    public static void Append(ViOStream OS, PlayerIdentificationProperty value)
    {
        ViSerializer<System.UInt64>.Append(OS, value.ID);
        ViSerializer<System.String>.Append(OS, value.Name);
        ViSerializer<System.String>.Append(OS, value.NameAlias);
    }

    public static void Read(ViIStream IS, out PlayerIdentificationProperty value)
    {
        // Each field is assigned through its own out argument; the struct counts as assigned only
        // because all three fields are covered.
        ViSerializer<System.UInt64>.Read(IS, out value.ID);
        ViSerializer<System.String>.Read(IS, out value.Name);
        ViSerializer<System.String>.Read(IS, out value.NameAlias);
    }

    public static bool Read(ViStringIStream IS, out PlayerIdentificationProperty value)
    {
        // The value is zeroed first. If Name fails to parse, the method returns false with ID set,
        // Name and NameAlias null, and NameAlias never read.
        value = default(PlayerIdentificationProperty);
        if (!ViSerializer<System.UInt64>.Read(IS, out value.ID))
        {
            return false;
        }

        if (!ViSerializer<System.String>.Read(IS, out value.Name))
        {
            return false;
        }

        if (!ViSerializer<System.String>.Read(IS, out value.NameAlias))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, PlayerIdentificationProperty value)
    {
        // With head "p", the entries are "p.ID", "p.Name" and "p.NameAlias".
        ViSerializer<System.UInt64>.Append(OS, head + ".ID", value.ID);
        ViSerializer<System.String>.Append(OS, head + ".Name", value.Name);
        ViSerializer<System.String>.Append(OS, head + ".NameAlias", value.NameAlias);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out PlayerIdentificationProperty value)
    {
        value = new PlayerIdentificationProperty();
        ViSerializer<System.UInt64>.Read(IS, head, out value.ID);
        ViSerializer<System.String>.Read(IS, head, out value.Name);
        ViSerializer<System.String>.Read(IS, head, out value.NameAlias);
    }
}
