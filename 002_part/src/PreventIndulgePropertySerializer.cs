/*
 * Converts a PreventIndulgeProperty to and from binary, string and key-value streams. The property
 * holds a string Name, an unsigned 32-bit Year, two single-byte fields Mouth and Day, and a 64-bit
 * StartTime. Every method visits these five fields in that order, and the sequential readers rely
 * on it.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class PreventIndulgePropertySerializer
{
    public static void Append(ViOStream OS, PreventIndulgeProperty value)
    {
        ViSerializer<System.String>.Append(OS, value.Name);
        // Year is unsigned 32-bit, while Mouth and Day are single bytes holding only 0 to 255.
        ViSerializer<System.UInt32>.Append(OS, value.Year);
        ViSerializer<System.Byte>.Append(OS, value.Mouth);
        // Mouth and Day are both bytes, so reversing them on one side alone would exchange them
        // without a read failing.
        ViSerializer<System.Byte>.Append(OS, value.Day);
        ViSerializer<System.Int64>.Append(OS, value.StartTime);
    }

    public static void Read(ViIStream IS, out PreventIndulgeProperty value)
    {
        ViSerializer<System.String>.Read(IS, out value.Name);
        ViSerializer<System.UInt32>.Read(IS, out value.Year);
        ViSerializer<System.Byte>.Read(IS, out value.Mouth);
        ViSerializer<System.Byte>.Read(IS, out value.Day);
        ViSerializer<System.Int64>.Read(IS, out value.StartTime);
    }

    /// <summary>
    /// Stops at the first field that fails. A failure on Day returns false with Name, Year and
    /// Mouth set and Day and StartTime at zero.
    /// </summary>
    public static bool Read(ViStringIStream IS, out PreventIndulgeProperty value)
    {
        value = default(PreventIndulgeProperty);

        if (false == ViSerializer<System.String>.Read(IS, out value.Name))
        {
            return false;
        }

        if (false == ViSerializer<System.UInt32>.Read(IS, out value.Year))
        {
            return false;
        }

        if (false == ViSerializer<System.Byte>.Read(IS, out value.Mouth))
        {
            return false;
        }

        if (false == ViSerializer<System.Byte>.Read(IS, out value.Day))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.StartTime))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, PreventIndulgeProperty value)
    {
        // Keys are head plus a dotted field name, so head "pi" gives "pi.Name", "pi.Year",
        // "pi.Mouth", "pi.Day" and "pi.StartTime".
        ViSerializer<System.String>.Append(OS, head + ".Name", value.Name);
        ViSerializer<System.UInt32>.Append(OS, head + ".Year", value.Year);
        ViSerializer<System.Byte>.Append(OS, head + ".Mouth", value.Mouth);
        ViSerializer<System.Byte>.Append(OS, head + ".Day", value.Day);
        ViSerializer<System.Int64>.Append(OS, head + ".StartTime", value.StartTime);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out PreventIndulgeProperty value)
    {
        value = new PreventIndulgeProperty();
        ViSerializer<System.String>.Read(IS, head, out value.Name);
        ViSerializer<System.UInt32>.Read(IS, head, out value.Year);
        ViSerializer<System.Byte>.Read(IS, head, out value.Mouth);
        ViSerializer<System.Byte>.Read(IS, head, out value.Day);
        ViSerializer<System.Int64>.Read(IS, head, out value.StartTime);
    }
}
