/*
 * Serializes a SkinProperty, a byte State followed by a long EndTime, to and from binary, checked
 * string and named-key dictionary streams in that order.
 */
#pragma warning disable 0219, 0162


public static class SkinPropertySerializer {

    public static void Append(ViOStream OS, SkinProperty value) {
        ViSerializer<byte>.Append(OS, value.State);
        ViSerializer<long>.Append(OS, value.EndTime);
    }

    public static void Read(ViIStream IS, out SkinProperty value) {
        ViSerializer<byte>.Read(IS, out value.State);
        ViSerializer<long>.Read(IS, out value.EndTime);
    }

    public static bool Read(ViStringIStream IS, out SkinProperty value) {
        // If State fails, EndTime is never read and stays 0.
        value = default(SkinProperty);
        if (!ViSerializer<byte>.Read(IS, out value.State)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.EndTime)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// With head "hero.SkinList.E0" the keys are "hero.SkinList.E0.State" and
    /// "hero.SkinList.E0.EndTime".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, SkinProperty value) {
        ViSerializer<byte>.Append(OS, head + ".State", value.State);
        ViSerializer<long>.Append(OS, head + ".EndTime", value.EndTime);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out SkinProperty value) {
        value = new SkinProperty();
        ViSerializer<byte>.Read(IS, head, out value.State);
        ViSerializer<long>.Read(IS, head, out value.EndTime);
    }
}
