/// <summary>
/// Converts UInt8Property: its Value as a byte, in every form.
/// </summary>
public static class UInt8PropertySerializer
{
    /// <summary>
    /// Writes the byte alone; the record adds nothing of its own.
    /// </summary>
    public static void Append(ViOStream OS, UInt8Property value)
    {
        ViSerializer<byte>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out UInt8Property value)
    {
        ViSerializer<byte>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Defaults value, then returns the inner byte read's result unchanged.
    /// </summary>
    public static bool Read(ViStringIStream IS, out UInt8Property value)
    {
        value = default(UInt8Property);
        return ViSerializer<byte>.Read(IS, out value.Value);
    }

    /// <summary>
    /// The key is head plus ".Value", so head "Flag" gives "Flag.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, UInt8Property value)
    {
        ViSerializer<byte>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// A new UInt8Property is created, then its Value is read by head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out UInt8Property value)
    {
        value = new UInt8Property();
        ViSerializer<byte>.Read(IS, head, out value.Value);
    }
}
