/// <summary>
/// Converts Int64Property: its Value as a long, in every form.
/// </summary>
public static class Int64PropertySerializer
{
    /// <summary>
    /// Writes Value to the binary stream as a long.
    /// </summary>
    public static void Append(ViOStream OS, Int64Property value)
    {
        ViSerializer<long>.Append(OS, value.Value);
    }

    /// <summary>
    /// Reads back the long written by the binary Append into Value.
    /// </summary>
    public static void Read(ViIStream IS, out Int64Property value)
    {
        ViSerializer<long>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Zeroes the record first, then returns the bool from the long read.
    /// </summary>
    public static bool Read(ViStringIStream IS, out Int64Property value)
    {
        value = default(Int64Property);
        return ViSerializer<long>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stores Value under the key head + ".Value", so head "Time" gives "Time.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, Int64Property value)
    {
        ViSerializer<long>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from a new, zeroed record, then fills Value from the entry found under head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out Int64Property value)
    {
        value = new Int64Property();
        ViSerializer<long>.Read(IS, head, out value.Value);
    }
}
