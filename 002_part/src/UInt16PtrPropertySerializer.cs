/// <summary>
/// Converts UInt16PtrProperty: its optional Value as ViNormalDataPtr writes it, in every form.
/// </summary>
public static class UInt16PtrPropertySerializer
{
    /// <summary>
    /// Passes the ViNormalDataPtr as is to ViGameSerializer&lt;UInt16Property&gt;, which handles
    /// the optional value.
    /// </summary>
    public static void Append(ViOStream OS, UInt16PtrProperty value)
    {
        ViGameSerializer<UInt16Property>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out UInt16PtrProperty value)
    {
        ViGameSerializer<UInt16Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// value is reset to default before the read; the flag returned is the inner read's result.
    /// </summary>
    public static bool Read(ViStringIStream IS, out UInt16PtrProperty value)
    {
        value = default(UInt16PtrProperty);
        return ViGameSerializer<UInt16Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Written under head plus ".Value", so head "Slot" gives "Slot.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, UInt16PtrProperty value)
    {
        ViGameSerializer<UInt16Property>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Begins with an empty UInt16PtrProperty, then fills its Value from head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out UInt16PtrProperty value)
    {
        value = new UInt16PtrProperty();
        ViGameSerializer<UInt16Property>.Read(IS, head, out value.Value);
    }
}
