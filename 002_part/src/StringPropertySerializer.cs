/// <summary>
/// Converts StringProperty: its Value as a string, in every form.
/// </summary>
public static class StringPropertySerializer
{
    /// <summary>
    /// Writes Value alone; the record adds nothing of its own to the stream.
    /// </summary>
    public static void Append(ViOStream OS, StringProperty value)
    {
        ViSerializer<string>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out StringProperty value)
    {
        ViSerializer<string>.Read(IS, out value.Value);
    }

    /// <summary>
    /// value is reset to default before the read, and the inner read's result is returned as is.
    /// </summary>
    public static bool Read(ViStringIStream IS, out StringProperty value)
    {
        value = default(StringProperty);
        return ViSerializer<string>.Read(IS, out value.Value);
    }

    /// <summary>
    /// The key is head plus ".Value", so head "Mail" gives "Mail.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, StringProperty value)
    {
        ViSerializer<string>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// value starts as a fresh StringProperty before its one field is read by head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out StringProperty value)
    {
        value = new StringProperty();
        ViSerializer<string>.Read(IS, head, out value.Value);
    }
}
