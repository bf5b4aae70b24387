/// <summary>
/// Converts UInt32PtrProperty: its optional Value as ViNormalDataPtr writes it, in every form.
/// </summary>
public static class UInt32PtrPropertySerializer
{
    /// <summary>
    /// Passes the ViNormalDataPtr unchanged to ViGameSerializer&lt;UInt32Property&gt;, which deals
    /// with the optional value.
    /// </summary>
    public static void Append(ViOStream OS, UInt32PtrProperty value)
    {
        ViGameSerializer<UInt32Property>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out UInt32PtrProperty value)
    {
        ViGameSerializer<UInt32Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// value starts as default; the returned bool is the inner read's result.
    /// </summary>
    public static bool Read(ViStringIStream IS, out UInt32PtrProperty value)
    {
        value = default(UInt32PtrProperty);
        return ViGameSerializer<UInt32Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stored under head plus ".Value", so head "Item" gives "Item.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, UInt32PtrProperty value)
    {
        ViGameSerializer<UInt32Property>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from an empty UInt32PtrProperty, then fills its Value from head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out UInt32PtrProperty value)
    {
        value = new UInt32PtrProperty();
        ViGameSerializer<UInt32Property>.Read(IS, head, out value.Value);
    }
}
