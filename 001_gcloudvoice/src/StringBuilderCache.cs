using System.Text;

/// <summary>
/// Helpers for the StringBuilders that log writers and UI texts keep and reuse.
/// </summary>
public static class StringBuilderCache
{
    /// <summary>
    /// Empties a builder for reuse; its capacity is kept.
    /// </summary>
    public static void Clear(StringBuilder sb)
    {
        sb.Length = 0;
    }

    public static StringBuilder AppendEx(this StringBuilder sb, string name, string value)
    {
        return sb.Append(name).Append(value);
    }

    /// <summary>
    /// Appends the text and a CRLF, the line end the log files use.
    /// </summary>
    public static StringBuilder AppendLineEx(this StringBuilder sb, string value)
    {
        return sb.Append(value).Append("\r\n");
    }
}
