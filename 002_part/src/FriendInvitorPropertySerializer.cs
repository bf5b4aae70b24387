/*
 * Converts a FriendInvitorProperty, a nested PlayerIdentificationProperty followed by a signed
 * 16-bit Level, to and from binary, string and key-value streams. Every method handles
 * Identification first. The nested value goes through ViSerializer of its own type at that
 * position.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class FriendInvitorPropertySerializer
{
    public static void Append(ViOStream OS, FriendInvitorProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Identification);
        ViSerializer<System.Int16>.Append(OS, value.Level);
    }

    public static void Read(ViIStream IS, out FriendInvitorProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification);
        ViSerializer<System.Int16>.Read(IS, out value.Level);
    }

    /// <summary>
    /// Setting value to default first keeps the out parameter assigned when the method returns
    /// false early.
    /// </summary>
    public static bool Read(ViStringIStream IS, out FriendInvitorProperty value)
    {
        value = default(FriendInvitorProperty);

        if (false == ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification))
        {
            return false;
        }

        if (false == ViSerializer<System.Int16>.Read(IS, out value.Level))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, FriendInvitorProperty value)
    {
        // Keys are built as head plus the field name, so head "inv" yields "inv.Identification"
        // and "inv.Level".
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Identification", value.Identification);
        ViSerializer<System.Int16>.Append(OS, head + ".Level", value.Level);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out FriendInvitorProperty value)
    {
        value = new FriendInvitorProperty();
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Identification);
        ViSerializer<System.Int16>.Read(IS, head, out value.Level);
    }
}
