/// <summary>
/// Converts UInt16Property: its Value as a ushort, in every form.
/// </summary>
public static class UInt16PropertySerializer
{
    /// <summary>
    /// Writes the ushort alone; the record adds no bytes of its own.
    /// </summary>
    public static void Append(ViOStream OS, UInt16Property value)
    {
        ViSerializer<ushort>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out UInt16Property value)
    {
        ViSerializer<ushort>.Read(IS, out value.Value);
    }

    /// <summary>
    /// value is defaulted first, and the inner ushort read's result is returned unchanged.
    /// </summary>
    public static bool Read(ViStringIStream IS, out UInt16Property value)
    {
        value = default(UInt16Property);
        return ViSerializer<ushort>.Read(IS, out value.Value);
    }

    /// <summary>
    /// The key is head plus ".Value", so head "Slot" gives "Slot.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, UInt16Property value)
    {
        ViSerializer<ushort>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// A fresh UInt16Property is created, then its Value is read by head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out UInt16Property value)
    {
        value = new UInt16Property();
        ViSerializer<ushort>.Read(IS, head, out value.Value);
    }
}
