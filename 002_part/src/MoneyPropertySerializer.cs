/*
 * Serializes a MoneyProperty, a byte Type then an int Money, to and from binary, checked string
 * and named-key dictionary streams in that order.
 */
using System;

#pragma warning disable 0219, 0162


public static class MoneyPropertySerializer {

    public static void Append(ViOStream OS, MoneyProperty value) {
        ViSerializer<byte>.Append(OS, value.Type);
        ViSerializer<int>.Append(OS, value.Money);
    }

    public static void Read(ViIStream IS, out MoneyProperty value) {
        ViSerializer<byte>.Read(IS, out value.Type);
        ViSerializer<int>.Read(IS, out value.Money);
    }

    public static bool Read(ViStringIStream IS, out MoneyProperty value) {
        // A failed Type read returns false before Money is read, leaving Money at 0.
        value = default(MoneyProperty);
        if (!ViSerializer<byte>.Read(IS, out value.Type)) {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.Money)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// With head "cost" the keys are "cost.Type" and "cost.Money".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, MoneyProperty value) {
        ViSerializer<byte>.Append(OS, head + ".Type", value.Type);
        ViSerializer<int>.Append(OS, head + ".Money", value.Money);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out MoneyProperty value) {
        value = new MoneyProperty();
        ViSerializer<byte>.Read(IS, head, out value.Type);
        ViSerializer<int>.Read(IS, head, out value.Money);
    }
}
