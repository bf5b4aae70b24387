/// <summary>
/// Converts TimeProperty: its Value as a long, in every form.
/// </summary>
public static class TimePropertySerializer
{
    /// <summary>
    /// Only the long Value goes into the stream.
    /// </summary>
    public static void Append(ViOStream OS, TimeProperty value)
    {
        ViSerializer<long>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out TimeProperty value)
    {
        ViSerializer<long>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Defaults value, then returns whatever the inner long read reports.
    /// </summary>
    public static bool Read(ViStringIStream IS, out TimeProperty value)
    {
        value = default(TimeProperty);
        return ViSerializer<long>.Read(IS, out value.Value);
    }

    /// <summary>
    /// Stored under head plus ".Value", so head "Cd" gives "Cd.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, TimeProperty value)
    {
        ViSerializer<long>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// Starts from a new TimeProperty and reads its Value by head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out TimeProperty value)
    {
        value = new TimeProperty();
        ViSerializer<long>.Read(IS, head, out value.Value);
    }
}
