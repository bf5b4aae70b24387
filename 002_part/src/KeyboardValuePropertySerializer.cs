/*
 * Converts a KeyboardValueProperty, which holds two UInt16 values, to and from a binary stream, a
 * text stream and a named string dictionary. Value0 is handled before Value1 in every method, and
 * each reader must keep the order its writer uses.
 */
using System;

public static class KeyboardValuePropertySerializer
{
    public static void Append(ViOStream OS, KeyboardValueProperty value)
    {
        ViSerializer<System.UInt16>.Append(OS, value.Value0);
        ViSerializer<System.UInt16>.Append(OS, value.Value1);
    }

    public static void Read(ViIStream IS, out KeyboardValueProperty value)
    {
        ViSerializer<System.UInt16>.Read(IS, out value.Value0);
        ViSerializer<System.UInt16>.Read(IS, out value.Value1);
    }

    public static bool Read(ViStringIStream IS, out KeyboardValueProperty value)
    {
        // If Value0 fails to parse, the method returns false with both fields still zero; if only
        // Value1 fails, Value0 keeps its parsed number.
        value = default(KeyboardValueProperty);
        if (!ViSerializer<System.UInt16>.Read(IS, out value.Value0))
        {
            return false;
        }

        if (!ViSerializer<System.UInt16>.Read(IS, out value.Value1))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, KeyboardValueProperty value)
    {
        // With head "k", the entries are named "k.Value0" and "k.Value1".
        ViSerializer<System.UInt16>.Append(OS, head + ".Value0", value.Value0);
        ViSerializer<System.UInt16>.Append(OS, head + ".Value1", value.Value1);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out KeyboardValueProperty value)
    {
        value = new KeyboardValueProperty();
        ViSerializer<System.UInt16>.Read(IS, head, out value.Value0);
        ViSerializer<System.UInt16>.Read(IS, head, out value.Value1);
    }
}
