/*
 * Serializes a MoneyModRecordProperty to and from binary, checked string and named-key dictionary
 * streams. The order is always a uint Type, then long FromMoney and ToMoney, then a long Time1970.
 */
using System;

#pragma warning disable 0219, 0162


public static class MoneyModRecordPropertySerializer {

    public static void Append(ViOStream OS, MoneyModRecordProperty value) {
        ViSerializer<uint>.Append(OS, value.Type);
        ViSerializer<long>.Append(OS, value.FromMoney);
        ViSerializer<long>.Append(OS, value.ToMoney);
        ViSerializer<long>.Append(OS, value.Time1970);
    }

    /// <summary>
    /// FromMoney and ToMoney have the same type. Swapping them in this method or in Append alone
    /// would still read without error but would exchange the two amounts.
    /// </summary>
    public static void Read(ViIStream IS, out MoneyModRecordProperty value) {
        ViSerializer<uint>.Read(IS, out value.Type);
        ViSerializer<long>.Read(IS, out value.FromMoney);
        ViSerializer<long>.Read(IS, out value.ToMoney);
        ViSerializer<long>.Read(IS, out value.Time1970);
    }

    public static bool Read(ViStringIStream IS, out MoneyModRecordProperty value) {
        // If ToMoney fails, Time1970 is not read and stays 0, while Type and FromMoney keep the
        // values read.
        value = default(MoneyModRecordProperty);
        if (!ViSerializer<uint>.Read(IS, out value.Type)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.FromMoney)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.ToMoney)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.Time1970)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keys are head + ".Type", ".FromMoney", ".ToMoney" and ".Time1970", so head "rec" gives
    /// "rec.Type" through "rec.Time1970".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, MoneyModRecordProperty value) {
        ViSerializer<uint>.Append(OS, head + ".Type", value.Type);
        ViSerializer<long>.Append(OS, head + ".FromMoney", value.FromMoney);
        ViSerializer<long>.Append(OS, head + ".ToMoney", value.ToMoney);
        ViSerializer<long>.Append(OS, head + ".Time1970", value.Time1970);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out MoneyModRecordProperty value) {
        value = new MoneyModRecordProperty();
        ViSerializer<uint>.Read(IS, head, out value.Type);
        ViSerializer<long>.Read(IS, head, out value.FromMoney);
        ViSerializer<long>.Read(IS, head, out value.ToMoney);
        ViSerializer<long>.Read(IS, head, out value.Time1970);
    }
}
