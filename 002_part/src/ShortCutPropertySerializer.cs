/*
 * Converts a ShortCutProperty to and from a binary stream, a text stream and a named string
 * dictionary. Each method handles the Byte Type before the UInt64 Value, and each reader depends
 * on that order.
 */
using System;

public static class ShortCutPropertySerializer
{
    public static void Append(ViOStream OS, ShortCutProperty value)
    {
        ViSerializer<System.Byte>.Append(OS, value.Type);
        ViSerializer<System.UInt64>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out ShortCutProperty value)
    {
        // Type and Value are assigned through out arguments; that fully assigns the out struct
        // only because the struct has just these fields.
        ViSerializer<System.Byte>.Read(IS, out value.Type);
        ViSerializer<System.UInt64>.Read(IS, out value.Value);
    }

    public static bool Read(ViStringIStream IS, out ShortCutProperty value)
    {
        // If Type fails to parse, both fields stay zero; if only Value fails, Type keeps its
        // parsed byte.
        value = default(ShortCutProperty);
        if (!ViSerializer<System.Byte>.Read(IS, out value.Type))
        {
            return false;
        }

        if (!ViSerializer<System.UInt64>.Read(IS, out value.Value))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, ShortCutProperty value)
    {
        // With head "sc", the entries are "sc.Type" and "sc.Value".
        ViSerializer<System.Byte>.Append(OS, head + ".Type", value.Type);
        ViSerializer<System.UInt64>.Append(OS, head + ".Value", value.Value);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out ShortCutProperty value)
    {
        value = new ShortCutProperty();
        ViSerializer<System.Byte>.Read(IS, head, out value.Type);
        ViSerializer<System.UInt64>.Read(IS, head, out value.Value);
    }
}
