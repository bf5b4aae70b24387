/*
 * Converts an ActivityContentArrayProperty, a fixed set of eight ActivityContentProperty slots E0
 * to E7, to and from three kinds of stream: a binary ViOStream/ViIStream pair, a text
 * ViStringIStream whose read reports failure, and a keyed ViStringDictionaryStream. Each method
 * passes the slots one at a time, in E0-to-E7 order, to ViSerializer<ActivityContentProperty>. How
 * a slot is encoded is decided there; this class only fixes the order and the keys. Append and
 * Read for the same stream kind must keep the same order, because the binary form carries only
 * values and no field names.
 */
using UnityEngine;

/// <summary>
/// ActivityContentArray序列化类
/// </summary>
public static class ActivityContentArrayPropertySerializer
{
    /// <summary>
    /// Writes the eight slots back to back in E0-to-E7 order. This order is the layout the matching
    /// ViIStream Read expects, so reordering or inserting a slot changes the format for both sides.
    /// </summary>
    public static void Append(ViOStream OS, ActivityContentArrayProperty value)
    {
        ViSerializer<ActivityContentProperty>.Append(OS, value.E0);
        ViSerializer<ActivityContentProperty>.Append(OS, value.E1);
        ViSerializer<ActivityContentProperty>.Append(OS, value.E2);
        ViSerializer<ActivityContentProperty>.Append(OS, value.E3);
        ViSerializer<ActivityContentProperty>.Append(OS, value.E4);
        ViSerializer<ActivityContentProperty>.Append(OS, value.E5);
        ViSerializer<ActivityContentProperty>.Append(OS, value.E6);
        ViSerializer<ActivityContentProperty>.Append(OS, value.E7);
    }

    /// <summary>
    /// Reads the slots in the order Append wrote them. value gets no initialization before these
    /// reads and is filled field by field, so each field of the struct needs its own line here.
    /// </summary>
    public static void Read(ViIStream IS, out ActivityContentArrayProperty value)
    {
        ViSerializer<ActivityContentProperty>.Read(IS, out value.E0);
        ViSerializer<ActivityContentProperty>.Read(IS, out value.E1);
        ViSerializer<ActivityContentProperty>.Read(IS, out value.E2);
        ViSerializer<ActivityContentProperty>.Read(IS, out value.E3);
        ViSerializer<ActivityContentProperty>.Read(IS, out value.E4);
        ViSerializer<ActivityContentProperty>.Read(IS, out value.E5);
        ViSerializer<ActivityContentProperty>.Read(IS, out value.E6);
        ViSerializer<ActivityContentProperty>.Read(IS, out value.E7);
    }

    /// <summary>
    /// Text read that reports success: it returns true only when all eight slots parse.
    /// </summary>
    public static bool Read(ViStringIStream IS, out ActivityContentArrayProperty value)
    {
        // Because value starts from default, a failure leaves the slots read before it with their
        // parsed values and the slots after it at default, so the result must be checked before
        // value is used.
        value = default(ActivityContentArrayProperty);
        if (!ViSerializer<ActivityContentProperty>.Read(IS, out value.E0))
        {
            return false;
        }
        if (!ViSerializer<ActivityContentProperty>.Read(IS, out value.E1))
        {
            return false;
        }
        if (!ViSerializer<ActivityContentProperty>.Read(IS, out value.E2))
        {
            return false;
        }
        if (!ViSerializer<ActivityContentProperty>.Read(IS, out value.E3))
        {
            return false;
        }
        if (!ViSerializer<ActivityContentProperty>.Read(IS, out value.E4))
        {
            return false;
        }
        if (!ViSerializer<ActivityContentProperty>.Read(IS, out value.E5))
        {
            return false;
        }
        if (!ViSerializer<ActivityContentProperty>.Read(IS, out value.E6))
        {
            return false;
        }
        // E7 is the last slot; a failure here still returns false even though E0 to E6 are already
        // filled.
        if (!ViSerializer<ActivityContentProperty>.Read(IS, out value.E7))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Writes each slot under a key built from head plus the slot name. For head "Act" the keys run
    /// from "Act.E0" to "Act.E7".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, ActivityContentArrayProperty value)
    {
        ViSerializer<ActivityContentProperty>.Append(OS, head + ".E0", value.E0);
        ViSerializer<ActivityContentProperty>.Append(OS, head + ".E1", value.E1);
        ViSerializer<ActivityContentProperty>.Append(OS, head + ".E2", value.E2);
        ViSerializer<ActivityContentProperty>.Append(OS, head + ".E3", value.E3);
        ViSerializer<ActivityContentProperty>.Append(OS, head + ".E4", value.E4);
        ViSerializer<ActivityContentProperty>.Append(OS, head + ".E5", value.E5);
        ViSerializer<ActivityContentProperty>.Append(OS, head + ".E6", value.E6);
        ViSerializer<ActivityContentProperty>.Append(OS, head + ".E7", value.E7);
    }

    /// <summary>
    /// Starts from a fresh instance, then reads each slot, passing head through as given.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out ActivityContentArrayProperty value)
    {
        value = new ActivityContentArrayProperty();
        ViSerializer<ActivityContentProperty>.Read(IS, head, out value.E0);
        ViSerializer<ActivityContentProperty>.Read(IS, head, out value.E1);
        ViSerializer<ActivityContentProperty>.Read(IS, head, out value.E2);
        ViSerializer<ActivityContentProperty>.Read(IS, head, out value.E3);
        ViSerializer<ActivityContentProperty>.Read(IS, head, out value.E4);
        ViSerializer<ActivityContentProperty>.Read(IS, head, out value.E5);
        ViSerializer<ActivityContentProperty>.Read(IS, head, out value.E6);
        ViSerializer<ActivityContentProperty>.Read(IS, head, out value.E7);
    }
}
