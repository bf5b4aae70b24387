/// <summary>
/// Converts Int32PtrProperty: its optional Value as ViNormalDataPtr writes it, in every form.
/// </summary>
public static class Int32PtrPropertySerializer
{
    /// <summary>
    /// Hands the optional Value to ViGameSerializer, which decides how an empty or present pointer
    /// is written.
    /// </summary>
    public static void Append(ViOStream OS, Int32PtrProperty value)
    {
        ViGameSerializer<Int32Property>.Append(OS, value.Value);
    }

    /// <summary>
    /// Reads the optional Int32Property back through ViGameSerializer, in the form the binary
    /// Append wrote.
    /// </summary>
    public static void Read(ViIStream IS, out Int32PtrProperty value)
    {
        ViGameSerializer<Int32Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Zeroes the record first, then returns ViGameSerializer's bool for the text read.
    /// </summary>
    public static bool Read(ViStringIStream IS, out Int32PtrProperty value)
    {
        value = default(Int32PtrProperty);
        return ViGameSerializer<Int32Property>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stores the optional value under the key head + ".Value", so head "A" gives "A.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, Int32PtrProperty value)
    {
        ViGameSerializer<Int32Property>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from a new record, then has ViGameSerializer fill the optional value from the entries
    /// under head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out Int32PtrProperty value)
    {
        value = new Int32PtrProperty();
        ViGameSerializer<Int32Property>.Read(IS, head, out value.Value);
    }
}
