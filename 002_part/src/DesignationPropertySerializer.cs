/*
 * Converts a DesignationProperty, an unsigned 32-bit ID followed by a 64-bit EndTime, to and from
 * three stream kinds: a sequential binary stream, a string stream whose reads report success, and
 * a key-value dictionary stream. Every Append and Read handles ID before EndTime, and the
 * sequential readers rely on that order.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class DesignationPropertySerializer
{
    public static void Append(ViOStream OS, DesignationProperty value)
    {
        ViSerializer<System.UInt32>.Append(OS, value.ID);
        ViSerializer<System.Int64>.Append(OS, value.EndTime);
    }

    public static void Read(ViIStream IS, out DesignationProperty value)
    {
        ViSerializer<System.UInt32>.Read(IS, out value.ID);
        ViSerializer<System.Int64>.Read(IS, out value.EndTime);
    }

    /// <summary>
    /// Returns false at the first field that fails to parse. Fields read before the failure keep
    /// their values and the rest stay at their defaults.
    /// </summary>
    public static bool Read(ViStringIStream IS, out DesignationProperty value)
    {
        value = default(DesignationProperty);

        if (false == ViSerializer<System.UInt32>.Read(IS, out value.ID))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.EndTime))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, DesignationProperty value)
    {
        // Each key is head plus a dotted field name, so head "d" gives "d.ID" and "d.EndTime".
        ViSerializer<System.UInt32>.Append(OS, head + ".ID", value.ID);
        ViSerializer<System.Int64>.Append(OS, head + ".EndTime", value.EndTime);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out DesignationProperty value)
    {
        value = new DesignationProperty();
        ViSerializer<System.UInt32>.Read(IS, head, out value.ID);
        ViSerializer<System.Int64>.Read(IS, head, out value.EndTime);
    }
}
