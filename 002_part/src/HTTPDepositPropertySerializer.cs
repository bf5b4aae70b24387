/*
 * Converts an HTTPDepositProperty to and from binary, string and key-value streams. The property
 * holds a string Account, a signed 16-bit Server, and three 64-bit values: Time1970, Money and
 * Value. Every method uses that field order.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class HTTPDepositPropertySerializer
{
    public static void Append(ViOStream OS, HTTPDepositProperty value)
    {
        ViSerializer<System.String>.Append(OS, value.Account);
        ViSerializer<System.Int16>.Append(OS, value.Server);
        // Time1970, Money and Value are adjacent Int64 fields, so a reorder on one side only would
        // read without error while moving values between them.
        ViSerializer<System.Int64>.Append(OS, value.Time1970);
        ViSerializer<System.Int64>.Append(OS, value.Money);
        ViSerializer<System.Int64>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out HTTPDepositProperty value)
    {
        ViSerializer<System.String>.Read(IS, out value.Account);
        // Server is signed 16-bit, so only values from -32768 to 32767 fit.
        ViSerializer<System.Int16>.Read(IS, out value.Server);
        ViSerializer<System.Int64>.Read(IS, out value.Time1970);
        ViSerializer<System.Int64>.Read(IS, out value.Money);
        ViSerializer<System.Int64>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stops at the first failed field. A failure on Money returns false with Account, Server and
    /// Time1970 set and Money and Value at zero.
    /// </summary>
    public static bool Read(ViStringIStream IS, out HTTPDepositProperty value)
    {
        value = default(HTTPDepositProperty);

        if (false == ViSerializer<System.String>.Read(IS, out value.Account))
        {
            return false;
        }

        if (false == ViSerializer<System.Int16>.Read(IS, out value.Server))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.Time1970))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.Money))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.Value))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, HTTPDepositProperty value)
    {
        // Keys are head plus field name, so head "dep" gives "dep.Account", "dep.Server",
        // "dep.Time1970", "dep.Money" and "dep.Value".
        ViSerializer<System.String>.Append(OS, head + ".Account", value.Account);
        ViSerializer<System.Int16>.Append(OS, head + ".Server", value.Server);
        ViSerializer<System.Int64>.Append(OS, head + ".Time1970", value.Time1970);
        ViSerializer<System.Int64>.Append(OS, head + ".Money", value.Money);
        ViSerializer<System.Int64>.Append(OS, head + ".Value", value.Value);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out HTTPDepositProperty value)
    {
        value = new HTTPDepositProperty();
        ViSerializer<System.String>.Read(IS, head, out value.Account);
        ViSerializer<System.Int16>.Read(IS, head, out value.Server);
        ViSerializer<System.Int64>.Read(IS, head, out value.Time1970);
        ViSerializer<System.Int64>.Read(IS, head, out value.Money);
        ViSerializer<System.Int64>.Read(IS, head, out value.Value);
    }
}
