/// <summary>
/// Converts StringPtrProperty: its optional Value as ViNormalDataPtr writes it, in every form.
/// </summary>
public static class StringPtrPropertySerializer
{
    /// <summary>
    /// Hands the ViNormalDataPtr itself to ViGameSerializer&lt;StringProperty&gt;, which deals with
    /// the optional value.
    /// </summary>
    public static void Append(ViOStream OS, StringPtrProperty value)
    {
        ViGameSerializer<StringProperty>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out StringPtrProperty value)
    {
        ViGameSerializer<StringProperty>.Read(IS, out value.Value);
    }

    /// <summary>
    /// value is reset to default before the read; the returned flag is the inner read's result.
    /// </summary>
    public static bool Read(ViStringIStream IS, out StringPtrProperty value)
    {
        value = default(StringPtrProperty);
        return ViGameSerializer<StringProperty>.Read(IS, out value.Value);
    }

    /// <summary>
    /// The entry goes under head plus ".Value", so head "Mail" gives "Mail.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, StringPtrProperty value)
    {
        ViGameSerializer<StringProperty>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from an empty StringPtrProperty, then fills its Value from head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out StringPtrProperty value)
    {
        value = new StringPtrProperty();
        ViGameSerializer<StringProperty>.Read(IS, head, out value.Value);
    }
}
