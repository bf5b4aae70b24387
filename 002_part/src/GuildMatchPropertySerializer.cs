/*
 * Serializes a GuildMatchProperty, a uint Activity followed by a long StartTime1970, to and from
 * binary, checked string and named-key dictionary streams. Activity always comes first.
 */
#pragma warning disable 0219, 0162


public static class GuildMatchPropertySerializer {

    public static void Append(ViOStream OS, GuildMatchProperty value) {
        ViSerializer<uint>.Append(OS, value.Activity);
        ViSerializer<long>.Append(OS, value.StartTime1970);
    }

    public static void Read(ViIStream IS, out GuildMatchProperty value) {
        ViSerializer<uint>.Read(IS, out value.Activity);
        ViSerializer<long>.Read(IS, out value.StartTime1970);
    }

    public static bool Read(ViStringIStream IS, out GuildMatchProperty value) {
        // Returns false at the first failed field. If Activity fails, StartTime1970 is never read
        // and stays 0.
        value = default(GuildMatchProperty);
        if (!ViSerializer<uint>.Read(IS, out value.Activity)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.StartTime1970)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// With head "match" the keys are "match.Activity" and "match.StartTime1970".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, GuildMatchProperty value) {
        ViSerializer<uint>.Append(OS, head + ".Activity", value.Activity);
        ViSerializer<long>.Append(OS, head + ".StartTime1970", value.StartTime1970);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out GuildMatchProperty value) {
        value = new GuildMatchProperty();
        ViSerializer<uint>.Read(IS, head, out value.Activity);
        ViSerializer<long>.Read(IS, head, out value.StartTime1970);
    }
}
