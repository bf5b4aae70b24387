/// <summary>
/// Converts Int16Property: its Value as a short, in every form.
/// </summary>
public static class Int16PropertySerializer
{
    /// <summary>
    /// Writes Value to the binary stream as a short.
    /// </summary>
    public static void Append(ViOStream OS, Int16Property value)
    {
        ViSerializer<short>.Append(OS, value.Value);
    }

    /// <summary>
    /// Reads back the short written by the binary Append into Value.
    /// </summary>
    public static void Read(ViIStream IS, out Int16Property value)
    {
        ViSerializer<short>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Zeroes the record first, then returns the bool from the short read.
    /// </summary>
    public static bool Read(ViStringIStream IS, out Int16Property value)
    {
        value = default(Int16Property);
        return ViSerializer<short>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stores Value under the key head + ".Value", so head "Level" gives "Level.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, Int16Property value)
    {
        ViSerializer<short>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from a new, zeroed record, then fills Value from the entry found under head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out Int16Property value)
    {
        value = new Int16Property();
        ViSerializer<short>.Read(IS, head, out value.Value);
    }
}
