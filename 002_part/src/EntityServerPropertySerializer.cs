/*
 * Serializes an EntityServerProperty to and from binary, checked string and named-key dictionary
 * streams. The field order is fixed: two ushort fields, Create and Current, then two long fields,
 * Time and Time1970.
 */
#pragma warning disable 0219, 0162


public static class EntityServerPropertySerializer {

    public static void Append(ViOStream OS, EntityServerProperty value) {
        ViSerializer<ushort>.Append(OS, value.Create);
        ViSerializer<ushort>.Append(OS, value.Current);
        ViSerializer<long>.Append(OS, value.Time);
        ViSerializer<long>.Append(OS, value.Time1970);
    }

    /// <summary>
    /// Binary reads take values by position, so this order must match Append exactly. Swapping Time
    /// and Time1970 in one method only would silently exchange them.
    /// </summary>
    public static void Read(ViIStream IS, out EntityServerProperty value) {
        ViSerializer<ushort>.Read(IS, out value.Create);
        ViSerializer<ushort>.Read(IS, out value.Current);
        ViSerializer<long>.Read(IS, out value.Time);
        ViSerializer<long>.Read(IS, out value.Time1970);
    }

    public static bool Read(ViStringIStream IS, out EntityServerProperty value) {
        // Gives a defined start state for the early returns. A failure at Time leaves Time1970 at
        // 0, while Create and Current keep what was read.
        value = default(EntityServerProperty);
        if (!ViSerializer<ushort>.Read(IS, out value.Create)) {
            return false;
        }
        if (!ViSerializer<ushort>.Read(IS, out value.Current)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.Time)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.Time1970)) {
            return false;
        }
        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, EntityServerProperty value) {
        ViSerializer<ushort>.Append(OS, head + ".Create", value.Create);
        ViSerializer<ushort>.Append(OS, head + ".Current", value.Current);
        ViSerializer<long>.Append(OS, head + ".Time", value.Time);
        ViSerializer<long>.Append(OS, head + ".Time1970", value.Time1970);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out EntityServerProperty value) {
        value = new EntityServerProperty();
        ViSerializer<ushort>.Read(IS, head, out value.Create);
        ViSerializer<ushort>.Read(IS, head, out value.Current);
        ViSerializer<long>.Read(IS, head, out value.Time);
        ViSerializer<long>.Read(IS, head, out value.Time1970);
    }
}
