/*
 * Converts an HTTPGiftProperty to and from binary, string and key-value streams. The property
 * holds three 64-bit values (OrderNo, CreateTime1970, ExecTime1970) followed by a 32-bit Gift.
 * Every method handles the fields in that order.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class HTTPGiftPropertySerializer
{
    public static void Append(ViOStream OS, HTTPGiftProperty value)
    {
        // The first three fields are all Int64, so Append and Read must agree on their order, or
        // values move between them without any read failing.
        ViSerializer<System.Int64>.Append(OS, value.OrderNo);
        ViSerializer<System.Int64>.Append(OS, value.CreateTime1970);
        ViSerializer<System.Int64>.Append(OS, value.ExecTime1970);
        ViSerializer<System.Int32>.Append(OS, value.Gift);
    }

    public static void Read(ViIStream IS, out HTTPGiftProperty value)
    {
        ViSerializer<System.Int64>.Read(IS, out value.OrderNo);
        ViSerializer<System.Int64>.Read(IS, out value.CreateTime1970);
        ViSerializer<System.Int64>.Read(IS, out value.ExecTime1970);
        ViSerializer<System.Int32>.Read(IS, out value.Gift);
    }

    /// <summary>
    /// Returns false at the first field that fails. If ExecTime1970 fails, OrderNo and
    /// CreateTime1970 keep their parsed values and Gift stays zero.
    /// </summary>
    public static bool Read(ViStringIStream IS, out HTTPGiftProperty value)
    {
        value = default(HTTPGiftProperty);

        if (false == ViSerializer<System.Int64>.Read(IS, out value.OrderNo))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.CreateTime1970))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.ExecTime1970))
        {
            return false;
        }

        if (false == ViSerializer<System.Int32>.Read(IS, out value.Gift))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, HTTPGiftProperty value)
    {
        // With head "gift" the keys are "gift.OrderNo", "gift.CreateTime1970", "gift.ExecTime1970"
        // and "gift.Gift".
        ViSerializer<System.Int64>.Append(OS, head + ".OrderNo", value.OrderNo);
        ViSerializer<System.Int64>.Append(OS, head + ".CreateTime1970", value.CreateTime1970);
        ViSerializer<System.Int64>.Append(OS, head + ".ExecTime1970", value.ExecTime1970);
        ViSerializer<System.Int32>.Append(OS, head + ".Gift", value.Gift);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out HTTPGiftProperty value)
    {
        value = new HTTPGiftProperty();
        ViSerializer<System.Int64>.Read(IS, head, out value.OrderNo);
        ViSerializer<System.Int64>.Read(IS, head, out value.CreateTime1970);
        ViSerializer<System.Int64>.Read(IS, head, out value.ExecTime1970);
        ViSerializer<System.Int32>.Read(IS, head, out value.Gift);
    }
}
