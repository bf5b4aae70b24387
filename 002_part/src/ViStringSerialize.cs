using System;
using System.Globalization;

/// <summary>
/// Text form of the Vi scalar types, as typed commands and the keyed dictionary stream hold them.
/// Numbers use the invariant culture; a text that does not parse gives false and the default value.
/// </summary>
public static class ViStringSerialize
{
    public static bool Read(string text, out bool value)
    {
        if (text == "1" || text == "0")
        {
            value = (text == "1");
            return true;
        }
        return bool.TryParse(text, out value);
    }

    public static bool Read(string text, out byte value) { return byte.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value); }
    public static bool Read(string text, out sbyte value) { return sbyte.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value); }
    public static bool Read(string text, out short value) { return short.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value); }
    public static bool Read(string text, out ushort value) { return ushort.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value); }
    public static bool Read(string text, out int value) { return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value); }
    public static bool Read(string text, out uint value) { return uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value); }
    public static bool Read(string text, out long value) { return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value); }
    public static bool Read(string text, out ulong value) { return ulong.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value); }
    public static bool Read(string text, out float value) { return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value); }
    public static bool Read(string text, out double value) { return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value); }

    /// <summary>
    /// A string is its own text; null stays null.
    /// </summary>
    public static bool Read(string text, out string value)
    {
        value = text;
        return true;
    }

    /// <summary>
    /// The text that Read parses back to value (shortest round-trip form for floats).
    /// </summary>
    public static string ToString<T>(T value)
    {
        IFormattable formattable = value as IFormattable;
        if (formattable != null)
        {
            return formattable.ToString(null, CultureInfo.InvariantCulture);
        }
        return (value == null) ? null : value.ToString();
    }
}
