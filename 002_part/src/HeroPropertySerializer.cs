/*
 * Serializes a HeroProperty to and from binary, checked string and named-key dictionary streams.
 * The four scalar fields come first and the nested SkinArrayProperty comes last, so in binary form
 * the skin list's data directly follows FightPower. Every method keeps that order so that
 * positions line up.
 */
#pragma warning disable 0219, 0162


public static class HeroPropertySerializer {

    public static void Append(ViOStream OS, HeroProperty value) {
        ViSerializer<long>.Append(OS, value.EndTime);
        ViSerializer<byte>.Append(OS, value.UseSkin);
        ViSerializer<uint>.Append(OS, value.Proficient);
        ViSerializer<uint>.Append(OS, value.FightPower);
        ViSerializer<SkinArrayProperty>.Append(OS, value.SkinList);
    }

    public static void Read(ViIStream IS, out HeroProperty value) {
        ViSerializer<long>.Read(IS, out value.EndTime);
        ViSerializer<byte>.Read(IS, out value.UseSkin);
        ViSerializer<uint>.Read(IS, out value.Proficient);
        ViSerializer<uint>.Read(IS, out value.FightPower);
        // SkinList is read through ViSerializer of SkinArrayProperty and must stay last here, as
        // in Append, since the reader has no names to realign on.
        ViSerializer<SkinArrayProperty>.Read(IS, out value.SkinList);
    }

    public static bool Read(ViStringIStream IS, out HeroProperty value) {
        value = default(HeroProperty);
        if (!ViSerializer<long>.Read(IS, out value.EndTime)) {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.UseSkin)) {
            return false;
        }
        if (!ViSerializer<uint>.Read(IS, out value.Proficient)) {
            return false;
        }
        if (!ViSerializer<uint>.Read(IS, out value.FightPower)) {
            return false;
        }
        // A failure anywhere inside the nested skin list shows up here as a single false. By then
        // EndTime, UseSkin, Proficient and FightPower have already been filled.
        if (!ViSerializer<SkinArrayProperty>.Read(IS, out value.SkinList)) {
            return false;
        }
        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, HeroProperty value) {
        ViSerializer<long>.Append(OS, head + ".EndTime", value.EndTime);
        ViSerializer<byte>.Append(OS, head + ".UseSkin", value.UseSkin);
        ViSerializer<uint>.Append(OS, head + ".Proficient", value.Proficient);
        ViSerializer<uint>.Append(OS, head + ".FightPower", value.FightPower);
        // The skin list's key is head + ".SkinList", for example "hero.SkinList", and that string
        // is what the nested call receives as its key.
        ViSerializer<SkinArrayProperty>.Append(OS, head + ".SkinList", value.SkinList);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out HeroProperty value) {
        value = new HeroProperty();
        ViSerializer<long>.Read(IS, head, out value.EndTime);
        ViSerializer<byte>.Read(IS, head, out value.UseSkin);
        ViSerializer<uint>.Read(IS, head, out value.Proficient);
        ViSerializer<uint>.Read(IS, head, out value.FightPower);
        ViSerializer<SkinArrayProperty>.Read(IS, head, out value.SkinList);
    }
}
