/// <summary>
/// Converts UInt64PtrProperty: its optional Value as ViNormalDataPtr writes it, in every form.
/// </summary>
public static class UInt64PtrPropertySerializer
{
    /// <summary>
    /// Hands the ViNormalDataPtr as is to ViGameSerializer&lt;UInt64Property&gt;, which handles the
    /// optional value.
    /// </summary>
    public static void Append(ViOStream OS, UInt64PtrProperty value)
    {
        ViGameSerializer<UInt64Property>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out UInt64PtrProperty value)
    {
        ViGameSerializer<UInt64Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Resets value to default before reading; the flag returned is the inner read's result.
    /// </summary>
    public static bool Read(ViStringIStream IS, out UInt64PtrProperty value)
    {
        value = default(UInt64PtrProperty);
        return ViGameSerializer<UInt64Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Written under head plus ".Value", so head "Guid" becomes "Guid.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, UInt64PtrProperty value)
    {
        ViGameSerializer<UInt64Property>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Begins with an empty UInt64PtrProperty, then fills its Value from head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out UInt64PtrProperty value)
    {
        value = new UInt64PtrProperty();
        ViGameSerializer<UInt64Property>.Read(IS, head, out value.Value);
    }
}
