/*
 * Converts a KeyboardSlotProperty to and from three stream kinds: a binary stream, a text stream
 * and a string dictionary keyed by name. Every writer and reader handles Key, Value0 and Value1 in
 * that one order, so any change to one side needs the same change to its partner.
 */
using System;

public static class KeyboardSlotPropertySerializer
{
    public static void Append(ViOStream OS, KeyboardSlotProperty value)
    {
        ViSerializer<System.UInt32>.Append(OS, value.Key);
        ViSerializer<System.UInt16>.Append(OS, value.Value0);
        ViSerializer<System.UInt16>.Append(OS, value.Value1);
    }

    public static void Read(ViIStream IS, out KeyboardSlotProperty value)
    {
        // The struct is filled field by field, which compiles only because each field gets its own
        // out read here; a new field added to the struct needs a read here as well.
        ViSerializer<System.UInt32>.Read(IS, out value.Key);
        ViSerializer<System.UInt16>.Read(IS, out value.Value0);
        ViSerializer<System.UInt16>.Read(IS, out value.Value1);
    }

    public static bool Read(ViStringIStream IS, out KeyboardSlotProperty value)
    {
        // The value is zeroed first, so a read that stops early returns the fields already parsed
        // and defaults for the rest.
        value = default(KeyboardSlotProperty);
        if (!ViSerializer<System.UInt32>.Read(IS, out value.Key))
        {
            return false;
        }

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

    public static void Append(ViStringDictionaryStream OS, string head, KeyboardSlotProperty value)
    {
        // With head "slot", this writes the entries "slot.Key", "slot.Value0" and "slot.Value1".
        ViSerializer<System.UInt32>.Append(OS, head + ".Key", value.Key);
        ViSerializer<System.UInt16>.Append(OS, head + ".Value0", value.Value0);
        ViSerializer<System.UInt16>.Append(OS, head + ".Value1", value.Value1);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out KeyboardSlotProperty value)
    {
        value = new KeyboardSlotProperty();
        ViSerializer<System.UInt32>.Read(IS, head, out value.Key);
        ViSerializer<System.UInt16>.Read(IS, head, out value.Value0);
        ViSerializer<System.UInt16>.Read(IS, head, out value.Value1);
    }
}
