/// <summary>
/// Converts Int8Property: its Value as a sbyte, in every form.
/// </summary>
public static class Int8PropertySerializer
{
    /// <summary>
    /// Writes Value to the binary stream as an sbyte.
    /// </summary>
    public static void Append(ViOStream OS, Int8Property value)
    {
        ViSerializer<sbyte>.Append(OS, value.Value);
    }

    /// <summary>
    /// Reads back the sbyte written by the binary Append into Value.
    /// </summary>
    public static void Read(ViIStream IS, out Int8Property value)
    {
        ViSerializer<sbyte>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Zeroes the record first, then returns the bool from the sbyte read.
    /// </summary>
    public static bool Read(ViStringIStream IS, out Int8Property value)
    {
        value = default(Int8Property);
        return ViSerializer<sbyte>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stores Value under the key head + ".Value", so head "Rank" gives "Rank.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, Int8Property value)
    {
        ViSerializer<sbyte>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from a new, zeroed record, then fills Value from the entry found under head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out Int8Property value)
    {
        value = new Int8Property();
        ViSerializer<sbyte>.Read(IS, head, out value.Value);
    }
}
