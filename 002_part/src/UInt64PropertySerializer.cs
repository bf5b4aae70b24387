/// <summary>
/// Converts UInt64Property: its Value as a ulong, in every form.
/// </summary>
public static class UInt64PropertySerializer
{
    /// <summary>
    /// Only the ulong Value goes into the stream.
    /// </summary>
    public static void Append(ViOStream OS, UInt64Property value)
    {
        ViSerializer<ulong>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out UInt64Property value)
    {
        ViSerializer<ulong>.Read(IS, out value.Value);
    }

    /// <summary>
    /// value is defaulted first, and the inner ulong read's result is passed back as is.
    /// </summary>
    public static bool Read(ViStringIStream IS, out UInt64Property value)
    {
        value = default(UInt64Property);
        return ViSerializer<ulong>.Read(IS, out value.Value);
    }

    /// <summary>
    /// The key is head plus ".Value", so head "Guid" gives "Guid.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, UInt64Property value)
    {
        ViSerializer<ulong>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Builds a new UInt64Property, then reads its Value by head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out UInt64Property value)
    {
        value = new UInt64Property();
        ViSerializer<ulong>.Read(IS, head, out value.Value);
    }
}
