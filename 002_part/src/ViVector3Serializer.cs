/// <summary>
/// ViVector3 as its x, y and z floats in that order, in every form; GameApplication.Start binds
/// these to ViSerializer&lt;ViVector3&gt;.
/// </summary>
public static class ViVector3Serializer
{
    public static void Append(ViOStream OS, ViVector3 value)
    {
        // The binary form is three floats, x then y then z, and the ViIStream Read takes them back
        // in the same order.
        OS.Append(value.x);
        OS.Append(value.y);
        OS.Append(value.z);
    }

    public static void Read(ViIStream IS, out ViVector3 value)
    {
        value = new ViVector3();
        IS.Read(out value.x);
        IS.Read(out value.y);
        IS.Read(out value.z);
    }

    public static bool Read(ViStringIStream IS, out ViVector3 value)
    {
        value = new ViVector3();
        // The && stops at the first float that fails to read, so the result is false and the later
        // components keep the zero from new ViVector3().
        return IS.Read(out value.x) && IS.Read(out value.y) && IS.Read(out value.z);
    }

    public static void Append(ViStringDictionaryStream OS, string head, ViVector3 value)
    {
        // Each component is stored under its own key, head plus ".x", ".y" or ".z"; for example,
        // head "pos" gives "pos.x".
        ViSerializer<float>.Append(OS, head + ".x", value.x);
        ViSerializer<float>.Append(OS, head + ".y", value.y);
        ViSerializer<float>.Append(OS, head + ".z", value.z);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out ViVector3 value)
    {
        value = new ViVector3();
        ViSerializer<float>.Read(IS, head + ".x", out value.x);
        ViSerializer<float>.Read(IS, head + ".y", out value.y);
        ViSerializer<float>.Read(IS, head + ".z", out value.z);
    }
}
