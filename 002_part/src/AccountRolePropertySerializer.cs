/*
 * Converts an AccountRoleProperty to and from three kinds of stream: a binary ViOStream/ViIStream
 * pair, a ViStringIStream read that reports success, and a ViStringDictionaryStream pair keyed by
 * name. Every method handles the same nine fields in the same order, from the nested
 * PlayerIdentificationProperty through EndTime, each through ViSerializer of the field's type. The
 * binary Append and Read must stay in step, because the read takes fields back by position only.
 */
#pragma warning disable 0219, 0162


public static class AccountRolePropertySerializer {

    /// <summary>
    /// Fields are written with no names, so any reorder or insert here must also be made in both
    /// Read methods. Otherwise later fields are taken from the wrong position.
    /// </summary>
    public static void Append(ViOStream OS, AccountRoleProperty value) {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Identification);
        ViSerializer<byte>.Append(OS, value.Occupation);
        ViSerializer<byte>.Append(OS, value.Gender);
        ViSerializer<byte>.Append(OS, value.Hair);
        ViSerializer<byte>.Append(OS, value.Face);
        ViSerializer<float>.Append(OS, value.BodyScale);
        ViSerializer<short>.Append(OS, value.Level);
        ViSerializer<int>.Append(OS, value.FightPower);
        ViSerializer<long>.Append(OS, value.EndTime);
    }

    /// <summary>
    /// The result is assigned only through its nine fields. Since value is an out struct, this
    /// compiles only while every field is read here, so a field added to AccountRoleProperty must
    /// also get a line here.
    /// </summary>
    public static void Read(ViIStream IS, out AccountRoleProperty value) {
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification);
        ViSerializer<byte>.Read(IS, out value.Occupation);
        ViSerializer<byte>.Read(IS, out value.Gender);
        ViSerializer<byte>.Read(IS, out value.Hair);
        ViSerializer<byte>.Read(IS, out value.Face);
        ViSerializer<float>.Read(IS, out value.BodyScale);
        ViSerializer<short>.Read(IS, out value.Level);
        ViSerializer<int>.Read(IS, out value.FightPower);
        ViSerializer<long>.Read(IS, out value.EndTime);
    }

    public static bool Read(ViStringIStream IS, out AccountRoleProperty value) {
        // Gives value a defined state so the early returns below are legal. On failure, fields
        // already read keep their values and the rest stay default; for example, a failed Level
        // leaves FightPower and EndTime at 0.
        value = default(AccountRoleProperty);
        if (!ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification)) {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Occupation)) {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Gender)) {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Hair)) {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Face)) {
            return false;
        }
        if (!ViSerializer<float>.Read(IS, out value.BodyScale)) {
            return false;
        }
        if (!ViSerializer<short>.Read(IS, out value.Level)) {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.FightPower)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.EndTime)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Each key is head plus a dot and the field name, so head "role" yields keys such as
    /// "role.Identification" and "role.EndTime". The nested identification receives
    /// "role.Identification" as its key.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, AccountRoleProperty value) {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Identification", value.Identification);
        ViSerializer<byte>.Append(OS, head + ".Occupation", value.Occupation);
        ViSerializer<byte>.Append(OS, head + ".Gender", value.Gender);
        ViSerializer<byte>.Append(OS, head + ".Hair", value.Hair);
        ViSerializer<byte>.Append(OS, head + ".Face", value.Face);
        ViSerializer<float>.Append(OS, head + ".BodyScale", value.BodyScale);
        ViSerializer<short>.Append(OS, head + ".Level", value.Level);
        ViSerializer<int>.Append(OS, head + ".FightPower", value.FightPower);
        ViSerializer<long>.Append(OS, head + ".EndTime", value.EndTime);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out AccountRoleProperty value) {
        value = new AccountRoleProperty();
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Identification);
        ViSerializer<byte>.Read(IS, head, out value.Occupation);
        ViSerializer<byte>.Read(IS, head, out value.Gender);
        ViSerializer<byte>.Read(IS, head, out value.Hair);
        ViSerializer<byte>.Read(IS, head, out value.Face);
        ViSerializer<float>.Read(IS, head, out value.BodyScale);
        ViSerializer<short>.Read(IS, head, out value.Level);
        ViSerializer<int>.Read(IS, head, out value.FightPower);
        ViSerializer<long>.Read(IS, head, out value.EndTime);
    }
}
