/*
 * Serializes a LoginActivitysStateArrayProperty, seven UInt8Property slots E0 to E6, to and from
 * binary, text and keyed dictionary streams. Each method passes the slots in E0-to-E6 order to
 * ViSerializer<UInt8Property>. The slot count is fixed by the number of lines here, not by a
 * stored length.
 */
using UnityEngine;

/// <summary>
/// LoginActivitysStateArray序列化类
/// </summary>
public static class LoginActivitysStateArrayPropertySerializer
{
    /// <summary>
    /// Writes seven slots back to back. The matching Read takes exactly seven, so both sides must
    /// list the same slots in the same order.
    /// </summary>
    public static void Append(ViOStream OS, LoginActivitysStateArrayProperty value)
    {
        ViSerializer<UInt8Property>.Append(OS, value.E0);
        ViSerializer<UInt8Property>.Append(OS, value.E1);
        ViSerializer<UInt8Property>.Append(OS, value.E2);
        ViSerializer<UInt8Property>.Append(OS, value.E3);
        ViSerializer<UInt8Property>.Append(OS, value.E4);
        ViSerializer<UInt8Property>.Append(OS, value.E5);
        ViSerializer<UInt8Property>.Append(OS, value.E6);
    }

    /// <summary>
    /// value gets no initialization before these reads, so each field must be assigned here.
    /// </summary>
    public static void Read(ViIStream IS, out LoginActivitysStateArrayProperty value)
    {
        ViSerializer<UInt8Property>.Read(IS, out value.E0);
        ViSerializer<UInt8Property>.Read(IS, out value.E1);
        ViSerializer<UInt8Property>.Read(IS, out value.E2);
        ViSerializer<UInt8Property>.Read(IS, out value.E3);
        ViSerializer<UInt8Property>.Read(IS, out value.E4);
        ViSerializer<UInt8Property>.Read(IS, out value.E5);
        ViSerializer<UInt8Property>.Read(IS, out value.E6);
    }

    /// <summary>
    /// Text read with failure reporting; it returns true only when E0 through E6 all parse.
    /// </summary>
    public static bool Read(ViStringIStream IS, out LoginActivitysStateArrayProperty value)
    {
        // Starting from default means a partial read leaves the unread slots at default, while the
        // slots before the failure keep their parsed values.
        value = default(LoginActivitysStateArrayProperty);
        if (!ViSerializer<UInt8Property>.Read(IS, out value.E0))
        {
            return false;
        }
        if (!ViSerializer<UInt8Property>.Read(IS, out value.E1))
        {
            return false;
        }
        if (!ViSerializer<UInt8Property>.Read(IS, out value.E2))
        {
            return false;
        }
        if (!ViSerializer<UInt8Property>.Read(IS, out value.E3))
        {
            return false;
        }
        if (!ViSerializer<UInt8Property>.Read(IS, out value.E4))
        {
            return false;
        }
        if (!ViSerializer<UInt8Property>.Read(IS, out value.E5))
        {
            return false;
        }
        if (!ViSerializer<UInt8Property>.Read(IS, out value.E6))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keys are head plus the slot name. For head "Login.StateList" they run from
    /// "Login.StateList.E0" to "Login.StateList.E6".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, LoginActivitysStateArrayProperty value)
    {
        ViSerializer<UInt8Property>.Append(OS, head + ".E0", value.E0);
        ViSerializer<UInt8Property>.Append(OS, head + ".E1", value.E1);
        ViSerializer<UInt8Property>.Append(OS, head + ".E2", value.E2);
        ViSerializer<UInt8Property>.Append(OS, head + ".E3", value.E3);
        ViSerializer<UInt8Property>.Append(OS, head + ".E4", value.E4);
        ViSerializer<UInt8Property>.Append(OS, head + ".E5", value.E5);
        ViSerializer<UInt8Property>.Append(OS, head + ".E6", value.E6);
    }

    /// <summary>
    /// Starts from a new instance; each slot read gets head exactly as passed in.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out LoginActivitysStateArrayProperty value)
    {
        value = new LoginActivitysStateArrayProperty();
        ViSerializer<UInt8Property>.Read(IS, head, out value.E0);
        ViSerializer<UInt8Property>.Read(IS, head, out value.E1);
        ViSerializer<UInt8Property>.Read(IS, head, out value.E2);
        ViSerializer<UInt8Property>.Read(IS, head, out value.E3);
        ViSerializer<UInt8Property>.Read(IS, head, out value.E4);
        ViSerializer<UInt8Property>.Read(IS, head, out value.E5);
        ViSerializer<UInt8Property>.Read(IS, head, out value.E6);
    }
}
