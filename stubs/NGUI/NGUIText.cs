// Stands in for NGUI's NGUIText: text helpers; here parsing of colour codes.
using System.Globalization;
using UnityEngine;

public static class NGUIText
{
    /// <summary>
    /// Reads a colour written as six hex digits RRGGBB at offset; a pair that is not hex reads as 0.
    /// </summary>
    public static Color ParseColor(string text, int offset)
    {
        return new Color(HexByte(text, offset) / 255f, HexByte(text, offset + 2) / 255f, HexByte(text, offset + 4) / 255f);
    }

    static int HexByte(string text, int offset)
    {
        int value = 0;
        if (offset + 2 <= text.Length)
        {
            int.TryParse(text.Substring(offset, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
        }
        return value;
    }
}
