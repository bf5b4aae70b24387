/// <summary>
/// Converts Int32Property: its Value as a int, in every form.
/// </summary>
public static class Int32PropertySerializer
{
    /// <summary>
    /// Writes Value to the binary stream as an int.
    /// </summary>
    public static void Append(ViOStream OS, Int32Property value)
    {
        ViSerializer<int>.Append(OS, value.Value);
    }

    /// <summary>
    /// Reads back the int written by the binary Append into Value.
    /// </summary>
    public static void Read(ViIStream IS, out Int32Property value)
    {
        ViSerializer<int>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Zeroes the record first, then returns the bool from the int read.
    /// </summary>
    public static bool Read(ViStringIStream IS, out Int32Property value)
    {
        value = default(Int32Property);
        return ViSerializer<int>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stores Value under the key head + ".Value", so head "Count" gives "Count.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, Int32Property value)
    {
        ViSerializer<int>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from a new, zeroed record, then fills Value from the entry found under head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out Int32Property value)
    {
        value = new Int32Property();
        ViSerializer<int>.Read(IS, head, out value.Value);
    }
}
