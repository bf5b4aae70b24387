/// <summary>
/// Converts Time1970Property: its Value as a long, in every form.
/// </summary>
public static class Time1970PropertySerializer
{
    /// <summary>
    /// Writes the long alone, with no wrapper data around it.
    /// </summary>
    public static void Append(ViOStream OS, Time1970Property value)
    {
        ViSerializer<long>.Append(OS, value.Value);
    }

    public static void Read(ViIStream IS, out Time1970Property value)
    {
        ViSerializer<long>.Read(IS, out value.Value);
    }

    /// <summary>
    /// value is set to default first; the bool passed back is the inner long read's result.
    /// </summary>
    public static bool Read(ViStringIStream IS, out Time1970Property value)
    {
        value = default(Time1970Property);
        return ViSerializer<long>.Read(IS, out value.Value);
    }

    /// <summary>
    /// The key is head plus ".Value", so head "Login" becomes "Login.Value".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, Time1970Property value)
    {
        ViSerializer<long>.Append(OS, head + ".Value", value.Value);
    }

    /// <summary>
    /// A new Time1970Property is built, then its Value is read by head.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out Time1970Property value)
    {
        value = new Time1970Property();
        ViSerializer<long>.Read(IS, head, out value.Value);
    }
}
