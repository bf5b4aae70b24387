/*
 * Serializes an ExchangeCountArrayProperty, five UInt16Property slots E0 to E4, by passing each
 * slot in E0-to-E4 order to ViSerializer<UInt16Property> for binary, text and keyed dictionary
 * streams. The count of five is fixed only by these lines, so adding a slot means adding a line to
 * every method at the same position in each.
 */
using UnityEngine;

/// <summary>
/// ExchangeCountArray序列化类
/// </summary>
public static class ExchangeCountArrayPropertySerializer
{
    /// <summary>
    /// The binary layout is the five slots back to back with no count and no names, so the reader
    /// must know there are exactly five.
    /// </summary>
    public static void Append(ViOStream OS, ExchangeCountArrayProperty value)
    {
        ViSerializer<UInt16Property>.Append(OS, value.E0);
        ViSerializer<UInt16Property>.Append(OS, value.E1);
        ViSerializer<UInt16Property>.Append(OS, value.E2);
        ViSerializer<UInt16Property>.Append(OS, value.E3);
        ViSerializer<UInt16Property>.Append(OS, value.E4);
    }

    /// <summary>
    /// value is filled only through its fields, so each field needs a read here, in Append order.
    /// </summary>
    public static void Read(ViIStream IS, out ExchangeCountArrayProperty value)
    {
        ViSerializer<UInt16Property>.Read(IS, out value.E0);
        ViSerializer<UInt16Property>.Read(IS, out value.E1);
        ViSerializer<UInt16Property>.Read(IS, out value.E2);
        ViSerializer<UInt16Property>.Read(IS, out value.E3);
        ViSerializer<UInt16Property>.Read(IS, out value.E4);
    }

    /// <summary>
    /// Returns true only when all five slots parse. It stops at the first failure, and the slots
    /// after it stay at default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out ExchangeCountArrayProperty value)
    {
        value = default(ExchangeCountArrayProperty);
        if (!ViSerializer<UInt16Property>.Read(IS, out value.E0))
        {
            return false;
        }
        if (!ViSerializer<UInt16Property>.Read(IS, out value.E1))
        {
            return false;
        }
        if (!ViSerializer<UInt16Property>.Read(IS, out value.E2))
        {
            return false;
        }
        if (!ViSerializer<UInt16Property>.Read(IS, out value.E3))
        {
            return false;
        }
        if (!ViSerializer<UInt16Property>.Read(IS, out value.E4))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// For head "Ex" the keys run from "Ex.E0" to "Ex.E4".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, ExchangeCountArrayProperty value)
    {
        ViSerializer<UInt16Property>.Append(OS, head + ".E0", value.E0);
        ViSerializer<UInt16Property>.Append(OS, head + ".E1", value.E1);
        ViSerializer<UInt16Property>.Append(OS, head + ".E2", value.E2);
        ViSerializer<UInt16Property>.Append(OS, head + ".E3", value.E3);
        ViSerializer<UInt16Property>.Append(OS, head + ".E4", value.E4);
    }

    /// <summary>
    /// Starts from a new instance and reads each slot with head as given.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out ExchangeCountArrayProperty value)
    {
        value = new ExchangeCountArrayProperty();
        ViSerializer<UInt16Property>.Read(IS, head, out value.E0);
        ViSerializer<UInt16Property>.Read(IS, head, out value.E1);
        ViSerializer<UInt16Property>.Read(IS, head, out value.E2);
        ViSerializer<UInt16Property>.Read(IS, head, out value.E3);
        ViSerializer<UInt16Property>.Read(IS, head, out value.E4);
    }
}
