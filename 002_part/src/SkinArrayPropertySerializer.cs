/*
 * Serializes a SkinArrayProperty as six SkinProperty elements, E0 to E5, each through ViSerializer
 * of SkinProperty. The element count is fixed by the fields and is not written, so the binary
 * reader must take back exactly six elements in the order Append wrote them. The dictionary
 * methods give each element its own key under head.
 */
#pragma warning disable 0219, 0162


public static class SkinArrayPropertySerializer {

    /// <summary>
    /// Writes six elements with no length prefix. Adding or dropping an element changes the layout
    /// of every value that nests this array.
    /// </summary>
    public static void Append(ViOStream OS, SkinArrayProperty value) {
        ViSerializer<SkinProperty>.Append(OS, value.E0);
        ViSerializer<SkinProperty>.Append(OS, value.E1);
        ViSerializer<SkinProperty>.Append(OS, value.E2);
        ViSerializer<SkinProperty>.Append(OS, value.E3);
        ViSerializer<SkinProperty>.Append(OS, value.E4);
        ViSerializer<SkinProperty>.Append(OS, value.E5);
    }

    public static void Read(ViIStream IS, out SkinArrayProperty value) {
        ViSerializer<SkinProperty>.Read(IS, out value.E0);
        ViSerializer<SkinProperty>.Read(IS, out value.E1);
        ViSerializer<SkinProperty>.Read(IS, out value.E2);
        ViSerializer<SkinProperty>.Read(IS, out value.E3);
        ViSerializer<SkinProperty>.Read(IS, out value.E4);
        ViSerializer<SkinProperty>.Read(IS, out value.E5);
    }

    public static bool Read(ViStringIStream IS, out SkinArrayProperty value) {
        // The first element that fails ends the read. A failure in E4 leaves E0 through E3 filled
        // and E5 at default.
        value = default(SkinArrayProperty);
        if (!ViSerializer<SkinProperty>.Read(IS, out value.E0)) {
            return false;
        }
        if (!ViSerializer<SkinProperty>.Read(IS, out value.E1)) {
            return false;
        }
        if (!ViSerializer<SkinProperty>.Read(IS, out value.E2)) {
            return false;
        }
        if (!ViSerializer<SkinProperty>.Read(IS, out value.E3)) {
            return false;
        }
        if (!ViSerializer<SkinProperty>.Read(IS, out value.E4)) {
            return false;
        }
        if (!ViSerializer<SkinProperty>.Read(IS, out value.E5)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Head "hero.SkinList" gives element keys "hero.SkinList.E0" through "hero.SkinList.E5".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, SkinArrayProperty value) {
        ViSerializer<SkinProperty>.Append(OS, head + ".E0", value.E0);
        ViSerializer<SkinProperty>.Append(OS, head + ".E1", value.E1);
        ViSerializer<SkinProperty>.Append(OS, head + ".E2", value.E2);
        ViSerializer<SkinProperty>.Append(OS, head + ".E3", value.E3);
        ViSerializer<SkinProperty>.Append(OS, head + ".E4", value.E4);
        ViSerializer<SkinProperty>.Append(OS, head + ".E5", value.E5);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out SkinArrayProperty value) {
        value = new SkinArrayProperty();
        ViSerializer<SkinProperty>.Read(IS, head, out value.E0);
        ViSerializer<SkinProperty>.Read(IS, head, out value.E1);
        ViSerializer<SkinProperty>.Read(IS, head, out value.E2);
        ViSerializer<SkinProperty>.Read(IS, head, out value.E3);
        ViSerializer<SkinProperty>.Read(IS, head, out value.E4);
        ViSerializer<SkinProperty>.Read(IS, head, out value.E5);
    }
}
