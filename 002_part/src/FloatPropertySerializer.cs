/// <summary>
/// Converts FloatProperty: its Value as a float, in every form.
/// </summary>
public static class FloatPropertySerializer
{
    /// <summary>
    /// Writes Value to the binary stream as a float.
    /// </summary>
    public static void Append(ViOStream OS, FloatProperty value)
    {
        ViSerializer<float>.Append(OS, value.Value);
    }

    /// <summary>
    /// Reads back the float written by the binary Append into Value.
    /// </summary>
    public static void Read(ViIStream IS, out FloatProperty value)
    {
        ViSerializer<float>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Zeroes the record first, then returns the bool from the float read.
    /// </summary>
    public static bool Read(ViStringIStream IS, out FloatProperty value)
    {
        value = default(FloatProperty);
        return ViSerializer<float>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stores Value under the key head + ".Value", so head "Speed" gives "Speed.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, FloatProperty value)
    {
        ViSerializer<float>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from a new, zeroed record, then fills Value from the entry found under head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out FloatProperty value)
    {
        value = new FloatProperty();
        ViSerializer<float>.Read(IS, head, out value.Value);
    }
}
