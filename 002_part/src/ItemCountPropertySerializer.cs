/*
 * Serializes an ItemCountProperty, a uint Item followed by an int Count, to and from binary,
 * checked string and named-key dictionary streams in that order.
 */
using System;

#pragma warning disable 0219, 0162


public static class ItemCountPropertySerializer {

    public static void Append(ViOStream OS, ItemCountProperty value) {
        ViSerializer<uint>.Append(OS, value.Item);
        ViSerializer<int>.Append(OS, value.Count);
    }

    public static void Read(ViIStream IS, out ItemCountProperty value) {
        ViSerializer<uint>.Read(IS, out value.Item);
        ViSerializer<int>.Read(IS, out value.Count);
    }

    public static bool Read(ViStringIStream IS, out ItemCountProperty value) {
        // If Item fails, Count is not read and stays 0.
        value = default(ItemCountProperty);
        if (!ViSerializer<uint>.Read(IS, out value.Item)) {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.Count)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keys are head + ".Item" and head + ".Count". With head "items.E3" they become
    /// "items.E3.Item" and "items.E3.Count".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, ItemCountProperty value) {
        ViSerializer<uint>.Append(OS, head + ".Item", value.Item);
        ViSerializer<int>.Append(OS, head + ".Count", value.Count);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out ItemCountProperty value) {
        value = new ItemCountProperty();
        ViSerializer<uint>.Read(IS, head, out value.Item);
        ViSerializer<int>.Read(IS, head, out value.Count);
    }
}
