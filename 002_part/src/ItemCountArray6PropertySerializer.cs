/*
 * Serializes an ItemCountArray6Property as six ItemCountProperty elements, E0 through E5, each
 * through ViSerializer of ItemCountProperty. The count is fixed by the six fields and is never
 * stored, so binary output carries no length. A reader must take back exactly six elements in the
 * same order, while the dictionary methods address each element under its own key.
 */
#pragma warning disable 0219, 0162


public static class ItemCountArray6PropertySerializer {

    /// <summary>
    /// No element count is written, and the reader relies on there being exactly six. Adding an
    /// element means adding it in all five methods.
    /// </summary>
    public static void Append(ViOStream OS, ItemCountArray6Property value) {
        ViSerializer<ItemCountProperty>.Append(OS, value.E0);
        ViSerializer<ItemCountProperty>.Append(OS, value.E1);
        ViSerializer<ItemCountProperty>.Append(OS, value.E2);
        ViSerializer<ItemCountProperty>.Append(OS, value.E3);
        ViSerializer<ItemCountProperty>.Append(OS, value.E4);
        ViSerializer<ItemCountProperty>.Append(OS, value.E5);
    }

    public static void Read(ViIStream IS, out ItemCountArray6Property value) {
        ViSerializer<ItemCountProperty>.Read(IS, out value.E0);
        ViSerializer<ItemCountProperty>.Read(IS, out value.E1);
        ViSerializer<ItemCountProperty>.Read(IS, out value.E2);
        ViSerializer<ItemCountProperty>.Read(IS, out value.E3);
        ViSerializer<ItemCountProperty>.Read(IS, out value.E4);
        ViSerializer<ItemCountProperty>.Read(IS, out value.E5);
    }

    public static bool Read(ViStringIStream IS, out ItemCountArray6Property value) {
        // Stops at the first element that fails. For example, a failure in E2 leaves E0 and E1
        // filled and E3 through E5 at default.
        value = default(ItemCountArray6Property);
        if (!ViSerializer<ItemCountProperty>.Read(IS, out value.E0)) {
            return false;
        }
        if (!ViSerializer<ItemCountProperty>.Read(IS, out value.E1)) {
            return false;
        }
        if (!ViSerializer<ItemCountProperty>.Read(IS, out value.E2)) {
            return false;
        }
        if (!ViSerializer<ItemCountProperty>.Read(IS, out value.E3)) {
            return false;
        }
        if (!ViSerializer<ItemCountProperty>.Read(IS, out value.E4)) {
            return false;
        }
        if (!ViSerializer<ItemCountProperty>.Read(IS, out value.E5)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Element keys are head plus ".E0" up to ".E5", so head "items" yields "items.E0" through
    /// "items.E5".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, ItemCountArray6Property value) {
        ViSerializer<ItemCountProperty>.Append(OS, head + ".E0", value.E0);
        ViSerializer<ItemCountProperty>.Append(OS, head + ".E1", value.E1);
        ViSerializer<ItemCountProperty>.Append(OS, head + ".E2", value.E2);
        ViSerializer<ItemCountProperty>.Append(OS, head + ".E3", value.E3);
        ViSerializer<ItemCountProperty>.Append(OS, head + ".E4", value.E4);
        ViSerializer<ItemCountProperty>.Append(OS, head + ".E5", value.E5);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out ItemCountArray6Property value) {
        value = new ItemCountArray6Property();
        ViSerializer<ItemCountProperty>.Read(IS, head, out value.E0);
        ViSerializer<ItemCountProperty>.Read(IS, head, out value.E1);
        ViSerializer<ItemCountProperty>.Read(IS, head, out value.E2);
        ViSerializer<ItemCountProperty>.Read(IS, head, out value.E3);
        ViSerializer<ItemCountProperty>.Read(IS, head, out value.E4);
        ViSerializer<ItemCountProperty>.Read(IS, head, out value.E5);
    }
}
