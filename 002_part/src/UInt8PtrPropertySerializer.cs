/// <summary>
/// Converts UInt8PtrProperty: its optional Value as ViNormalDataPtr writes it, in every form.
/// </summary>
public static class UInt8PtrPropertySerializer
{
    /// <summary>
    /// Passes the ViNormalDataPtr unchanged to ViGameSerializer&lt;UInt8Property&gt;, which deals
    /// with the optional value.
    /// </summary>
    public static void Append(ViOStream OS, UInt8PtrProperty value)
    {
        ViGameSerializer<UInt8Property>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out UInt8PtrProperty value)
    {
        ViGameSerializer<UInt8Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// value starts as default; the returned bool is the inner read's result.
    /// </summary>
    public static bool Read(ViStringIStream IS, out UInt8PtrProperty value)
    {
        value = default(UInt8PtrProperty);
        return ViGameSerializer<UInt8Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stored under head plus ".Value", so head "Flag" gives "Flag.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, UInt8PtrProperty value)
    {
        ViGameSerializer<UInt8Property>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from an empty UInt8PtrProperty, then fills its Value from head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out UInt8PtrProperty value)
    {
        value = new UInt8PtrProperty();
        ViGameSerializer<UInt8Property>.Read(IS, head, out value.Value);
    }
}
