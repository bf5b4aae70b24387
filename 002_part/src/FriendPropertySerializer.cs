/*
 * Converts a FriendProperty to and from binary, string and key-value streams. The property holds
 * three strings (Name, NameAlias, Note), a byte State, a signed 16-bit Level and an unsigned
 * 16-bit Icon. The binary Append and Read walk the same six fields in the same order and pass no
 * field names. Reordering or inserting a field on only one side therefore shifts every later value
 * onto the wrong field.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class FriendPropertySerializer
{
    public static void Append(ViOStream OS, FriendProperty value)
    {
        ViSerializer<System.String>.Append(OS, value.Name);
        ViSerializer<System.String>.Append(OS, value.NameAlias);
        ViSerializer<System.String>.Append(OS, value.Note);
        // State is a single byte, so only values 0 to 255 fit.
        ViSerializer<System.Byte>.Append(OS, value.State);
        ViSerializer<System.Int16>.Append(OS, value.Level);
        // Icon is unsigned 16-bit (0 to 65535), unlike the signed Level written just before it.
        ViSerializer<System.UInt16>.Append(OS, value.Icon);
    }

    public static void Read(ViIStream IS, out FriendProperty value)
    {
        ViSerializer<System.String>.Read(IS, out value.Name);
        ViSerializer<System.String>.Read(IS, out value.NameAlias);
        ViSerializer<System.String>.Read(IS, out value.Note);
        ViSerializer<System.Byte>.Read(IS, out value.State);
        ViSerializer<System.Int16>.Read(IS, out value.Level);
        ViSerializer<System.UInt16>.Read(IS, out value.Icon);
    }

    /// <summary>
    /// Each check stops at the first field that fails, leaving earlier fields filled and later ones
    /// at default. For example, a failure on Note returns false with Name and NameAlias set and
    /// State, Level and Icon still zero.
    /// </summary>
    public static bool Read(ViStringIStream IS, out FriendProperty value)
    {
        value = default(FriendProperty);

        if (false == ViSerializer<System.String>.Read(IS, out value.Name))
        {
            return false;
        }

        if (false == ViSerializer<System.String>.Read(IS, out value.NameAlias))
        {
            return false;
        }

        if (false == ViSerializer<System.String>.Read(IS, out value.Note))
        {
            return false;
        }

        if (false == ViSerializer<System.Byte>.Read(IS, out value.State))
        {
            return false;
        }

        if (false == ViSerializer<System.Int16>.Read(IS, out value.Level))
        {
            return false;
        }

        if (false == ViSerializer<System.UInt16>.Read(IS, out value.Icon))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, FriendProperty value)
    {
        // Each key is head plus a dotted field name, so head "f" yields "f.Name" through "f.Icon".
        ViSerializer<System.String>.Append(OS, head + ".Name", value.Name);
        ViSerializer<System.String>.Append(OS, head + ".NameAlias", value.NameAlias);
        ViSerializer<System.String>.Append(OS, head + ".Note", value.Note);
        ViSerializer<System.Byte>.Append(OS, head + ".State", value.State);
        ViSerializer<System.Int16>.Append(OS, head + ".Level", value.Level);
        ViSerializer<System.UInt16>.Append(OS, head + ".Icon", value.Icon);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out FriendProperty value)
    {
        value = new FriendProperty();
        ViSerializer<System.String>.Read(IS, head, out value.Name);
        ViSerializer<System.String>.Read(IS, head, out value.NameAlias);
        ViSerializer<System.String>.Read(IS, head, out value.Note);
        ViSerializer<System.Byte>.Read(IS, head, out value.State);
        ViSerializer<System.Int16>.Read(IS, head, out value.Level);
        ViSerializer<System.UInt16>.Read(IS, head, out value.Icon);
    }
}
