/*
 * Serializes an ItemProperty to and from binary, checked string and named-key dictionary streams.
 * Its fields are ID, Template, StackCount, Slot and CreateTime1970, of types ulong, uint, int,
 * ushort and long. Each method walks the five fields in that order, and the binary reader relies
 * on it because values carry no names.
 */
#pragma warning disable 0219, 0162


public static class ItemPropertySerializer {

    public static void Append(ViOStream OS, ItemProperty value) {
        ViSerializer<ulong>.Append(OS, value.ID);
        ViSerializer<uint>.Append(OS, value.Template);
        ViSerializer<int>.Append(OS, value.StackCount);
        ViSerializer<ushort>.Append(OS, value.Slot);
        ViSerializer<long>.Append(OS, value.CreateTime1970);
    }

    /// <summary>
    /// Every field of the out struct must be assigned before return. A field added to ItemProperty
    /// fails to compile until it is also read here.
    /// </summary>
    public static void Read(ViIStream IS, out ItemProperty value) {
        ViSerializer<ulong>.Read(IS, out value.ID);
        ViSerializer<uint>.Read(IS, out value.Template);
        ViSerializer<int>.Read(IS, out value.StackCount);
        ViSerializer<ushort>.Read(IS, out value.Slot);
        ViSerializer<long>.Read(IS, out value.CreateTime1970);
    }

    public static bool Read(ViStringIStream IS, out ItemProperty value) {
        // Ensures value is assigned on each early return. If Slot fails, ID, Template and
        // StackCount hold read values and CreateTime1970 stays 0.
        value = default(ItemProperty);
        if (!ViSerializer<ulong>.Read(IS, out value.ID)) {
            return false;
        }
        if (!ViSerializer<uint>.Read(IS, out value.Template)) {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.StackCount)) {
            return false;
        }
        if (!ViSerializer<ushort>.Read(IS, out value.Slot)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.CreateTime1970)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// With head "item" the keys run "item.ID", "item.Template", "item.StackCount", "item.Slot" and
    /// "item.CreateTime1970".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, ItemProperty value) {
        ViSerializer<ulong>.Append(OS, head + ".ID", value.ID);
        ViSerializer<uint>.Append(OS, head + ".Template", value.Template);
        ViSerializer<int>.Append(OS, head + ".StackCount", value.StackCount);
        ViSerializer<ushort>.Append(OS, head + ".Slot", value.Slot);
        ViSerializer<long>.Append(OS, head + ".CreateTime1970", value.CreateTime1970);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out ItemProperty value) {
        value = new ItemProperty();
        ViSerializer<ulong>.Read(IS, head, out value.ID);
        ViSerializer<uint>.Read(IS, head, out value.Template);
        ViSerializer<int>.Read(IS, head, out value.StackCount);
        ViSerializer<ushort>.Read(IS, head, out value.Slot);
        ViSerializer<long>.Read(IS, head, out value.CreateTime1970);
    }
}
