/*
 * Converts a CreateRoleProperty to and from binary streams, a checked string stream and a
 * named-key dictionary stream. Its six fields run from NameAlias through BodyScale, and all five
 * methods visit them in one order. The binary Read depends on Append having written them in that
 * same order.
 */
#pragma warning disable 0219, 0162


public static class CreateRolePropertySerializer {

    public static void Append(ViOStream OS, CreateRoleProperty value) {
        ViSerializer<string>.Append(OS, value.NameAlias);
        ViSerializer<byte>.Append(OS, value.Occupation);
        ViSerializer<byte>.Append(OS, value.Gender);
        ViSerializer<byte>.Append(OS, value.Hair);
        ViSerializer<byte>.Append(OS, value.Face);
        ViSerializer<float>.Append(OS, value.BodyScale);
    }

    /// <summary>
    /// Fills value field by field. Leaving out any field of the struct here stops the method from
    /// compiling, because an out struct must be fully assigned.
    /// </summary>
    public static void Read(ViIStream IS, out CreateRoleProperty value) {
        ViSerializer<string>.Read(IS, out value.NameAlias);
        ViSerializer<byte>.Read(IS, out value.Occupation);
        ViSerializer<byte>.Read(IS, out value.Gender);
        ViSerializer<byte>.Read(IS, out value.Hair);
        ViSerializer<byte>.Read(IS, out value.Face);
        ViSerializer<float>.Read(IS, out value.BodyScale);
    }

    public static bool Read(ViStringIStream IS, out CreateRoleProperty value) {
        // Needed so value is assigned on every early return. If Hair fails, Face and BodyScale are
        // not read and stay 0, while NameAlias, Occupation and Gender keep what was read.
        value = default(CreateRoleProperty);
        if (!ViSerializer<string>.Read(IS, out value.NameAlias)) {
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
        return true;
    }

    /// <summary>
    /// Keys are head + "." + field name, so head "create" gives "create.NameAlias" through
    /// "create.BodyScale".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, CreateRoleProperty value) {
        ViSerializer<string>.Append(OS, head + ".NameAlias", value.NameAlias);
        ViSerializer<byte>.Append(OS, head + ".Occupation", value.Occupation);
        ViSerializer<byte>.Append(OS, head + ".Gender", value.Gender);
        ViSerializer<byte>.Append(OS, head + ".Hair", value.Hair);
        ViSerializer<byte>.Append(OS, head + ".Face", value.Face);
        ViSerializer<float>.Append(OS, head + ".BodyScale", value.BodyScale);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out CreateRoleProperty value) {
        value = new CreateRoleProperty();
        ViSerializer<string>.Read(IS, head, out value.NameAlias);
        ViSerializer<byte>.Read(IS, head, out value.Occupation);
        ViSerializer<byte>.Read(IS, head, out value.Gender);
        ViSerializer<byte>.Read(IS, head, out value.Hair);
        ViSerializer<byte>.Read(IS, head, out value.Face);
        ViSerializer<float>.Read(IS, head, out value.BodyScale);
    }
}
