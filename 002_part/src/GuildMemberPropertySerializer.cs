/*
 * Converts a GuildMemberProperty of eight fields to and from binary, string and key-value streams.
 * The fields are a nested PlayerIdentificationProperty, a byte Job, a 16-bit Level, a byte
 * Segment, two 32-bit liveness counters, a byte State and a 64-bit LastOnlineTime1970. All five
 * methods follow that order, which the binary reader depends on because its calls carry no field
 * names. Several neighbouring fields share a type, so an order mismatch between writer and reader
 * can misplace values without any read failing.
 */
using System;
using UnityEngine;

#pragma warning disable 618

public static class GuildMemberPropertySerializer
{
    /// <summary>
    /// A new field has to go at the same position here and in the binary Read, or that reader will
    /// assign every later value to the wrong field.
    /// </summary>
    public static void Append(ViOStream OS, GuildMemberProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Identification);
        ViSerializer<System.Byte>.Append(OS, value.Job);
        ViSerializer<System.Int16>.Append(OS, value.Level);
        ViSerializer<System.Byte>.Append(OS, value.Segment);
        // SeasonLiveness and WeekLiveness are adjacent Int32 fields, so their relative order must
        // match in Append and Read or the two counters trade places silently.
        ViSerializer<System.Int32>.Append(OS, value.SeasonLiveness);
        ViSerializer<System.Int32>.Append(OS, value.WeekLiveness);
        ViSerializer<System.Byte>.Append(OS, value.State);
        ViSerializer<System.Int64>.Append(OS, value.LastOnlineTime1970);
    }

    public static void Read(ViIStream IS, out GuildMemberProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification);
        ViSerializer<System.Byte>.Read(IS, out value.Job);
        ViSerializer<System.Int16>.Read(IS, out value.Level);
        ViSerializer<System.Byte>.Read(IS, out value.Segment);
        ViSerializer<System.Int32>.Read(IS, out value.SeasonLiveness);
        ViSerializer<System.Int32>.Read(IS, out value.WeekLiveness);
        ViSerializer<System.Byte>.Read(IS, out value.State);
        ViSerializer<System.Int64>.Read(IS, out value.LastOnlineTime1970);
    }

    /// <summary>
    /// Stops at the first field that fails. A failure on SeasonLiveness returns false with
    /// Identification, Job, Level and Segment set and the remaining four fields at default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out GuildMemberProperty value)
    {
        value = default(GuildMemberProperty);

        if (false == ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification))
        {
            return false;
        }

        if (false == ViSerializer<System.Byte>.Read(IS, out value.Job))
        {
            return false;
        }

        if (false == ViSerializer<System.Int16>.Read(IS, out value.Level))
        {
            return false;
        }

        if (false == ViSerializer<System.Byte>.Read(IS, out value.Segment))
        {
            return false;
        }

        if (false == ViSerializer<System.Int32>.Read(IS, out value.SeasonLiveness))
        {
            return false;
        }

        if (false == ViSerializer<System.Int32>.Read(IS, out value.WeekLiveness))
        {
            return false;
        }

        if (false == ViSerializer<System.Byte>.Read(IS, out value.State))
        {
            return false;
        }

        if (false == ViSerializer<System.Int64>.Read(IS, out value.LastOnlineTime1970))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, GuildMemberProperty value)
    {
        // Each key is head plus the field name, so head "m" yields keys from "m.Identification"
        // through "m.LastOnlineTime1970".
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Identification", value.Identification);
        ViSerializer<System.Byte>.Append(OS, head + ".Job", value.Job);
        ViSerializer<System.Int16>.Append(OS, head + ".Level", value.Level);
        ViSerializer<System.Byte>.Append(OS, head + ".Segment", value.Segment);
        ViSerializer<System.Int32>.Append(OS, head + ".SeasonLiveness", value.SeasonLiveness);
        ViSerializer<System.Int32>.Append(OS, head + ".WeekLiveness", value.WeekLiveness);
        ViSerializer<System.Byte>.Append(OS, head + ".State", value.State);
        ViSerializer<System.Int64>.Append(OS, head + ".LastOnlineTime1970", value.LastOnlineTime1970);
    }

    /// <summary>
    /// Starts from a fresh value, then fills all eight fields from IS in the same order Append
    /// writes them.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out GuildMemberProperty value)
    {
        value = new GuildMemberProperty();
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Identification);
        ViSerializer<System.Byte>.Read(IS, head, out value.Job);
        ViSerializer<System.Int16>.Read(IS, head, out value.Level);
        ViSerializer<System.Byte>.Read(IS, head, out value.Segment);
        ViSerializer<System.Int32>.Read(IS, head, out value.SeasonLiveness);
        ViSerializer<System.Int32>.Read(IS, head, out value.WeekLiveness);
        ViSerializer<System.Byte>.Read(IS, head, out value.State);
        ViSerializer<System.Int64>.Read(IS, head, out value.LastOnlineTime1970);
    }
}
