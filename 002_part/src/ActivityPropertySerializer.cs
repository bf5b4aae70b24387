/*
 * Serializes an ActivityProperty as byte State, long StartTime, long EndTime, then the nested
 * ContentValues array, which is passed whole to ViSerializer<ActivityContentArrayProperty>. The
 * same order is used for binary, text and keyed dictionary streams, and the binary Append and Read
 * together define the record layout.
 */
using UnityEngine;

/// <summary>
/// Activity序列化类
/// </summary>
public static class ActivityPropertySerializer
{
    /// <summary>
    /// ContentValues is written last, after the two long times, so its encoded size only affects
    /// where the record ends.
    /// </summary>
    public static void Append(ViOStream OS, ActivityProperty value)
    {
        ViSerializer<byte>.Append(OS, value.State);
        ViSerializer<long>.Append(OS, value.StartTime);
        ViSerializer<long>.Append(OS, value.EndTime);
        ViSerializer<ActivityContentArrayProperty>.Append(OS, value.ContentValues);
    }

    /// <summary>
    /// Reads in write order with the same types; the times are read as long to match the long
    /// writes, and changing either side alone would shift ContentValues.
    /// </summary>
    public static void Read(ViIStream IS, out ActivityProperty value)
    {
        ViSerializer<byte>.Read(IS, out value.State);
        ViSerializer<long>.Read(IS, out value.StartTime);
        ViSerializer<long>.Read(IS, out value.EndTime);
        ViSerializer<ActivityContentArrayProperty>.Read(IS, out value.ContentValues);
    }

    /// <summary>
    /// Fails fast: if ContentValues fails, the method returns false even though State and both
    /// times are already set.
    /// </summary>
    public static bool Read(ViStringIStream IS, out ActivityProperty value)
    {
        value = default(ActivityProperty);
        if (!ViSerializer<byte>.Read(IS, out value.State))
        {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.StartTime))
        {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.EndTime))
        {
            return false;
        }
        if (!ViSerializer<ActivityContentArrayProperty>.Read(IS, out value.ContentValues))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The nested array receives head + ".ContentValues" as its own head, one level deeper than the
    /// three scalar keys.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, ActivityProperty value)
    {
        ViSerializer<byte>.Append(OS, head + ".State", value.State);
        ViSerializer<long>.Append(OS, head + ".StartTime", value.StartTime);
        ViSerializer<long>.Append(OS, head + ".EndTime", value.EndTime);
        ViSerializer<ActivityContentArrayProperty>.Append(OS, head + ".ContentValues", value.ContentValues);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out ActivityProperty value)
    {
        value = new ActivityProperty();
        ViSerializer<byte>.Read(IS, head, out value.State);
        ViSerializer<long>.Read(IS, head, out value.StartTime);
        ViSerializer<long>.Read(IS, head, out value.EndTime);
        ViSerializer<ActivityContentArrayProperty>.Read(IS, head, out value.ContentValues);
    }
}
