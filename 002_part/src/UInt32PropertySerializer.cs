/// <summary>
/// Converts UInt32Property: its Value as a uint, in every form.
/// </summary>
public static class UInt32PropertySerializer
{
    /// <summary>
    /// Writes the uint alone, without wrapper data.
    /// </summary>
    public static void Append(ViOStream OS, UInt32Property value)
    {
        ViSerializer<uint>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out UInt32Property value)
    {
        ViSerializer<uint>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Defaults value, then returns the inner uint read's result unchanged.
    /// </summary>
    public static bool Read(ViStringIStream IS, out UInt32Property value)
    {
        value = default(UInt32Property);
        return ViSerializer<uint>.Read(IS, out value.Value);
    }

    /// <summary>
    /// The key is head plus ".Value", so head "Item" gives "Item.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, UInt32Property value)
    {
        ViSerializer<uint>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// A new UInt32Property is created before its Value is read by head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out UInt32Property value)
    {
        value = new UInt32Property();
        ViSerializer<uint>.Read(IS, head, out value.Value);
    }
}
