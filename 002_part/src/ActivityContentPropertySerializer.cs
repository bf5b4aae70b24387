/*
 * Serializes an ActivityContentProperty as three values in a fixed order: byte State, int Value,
 * then int ValueSup. The work is delegated to ViSerializer for binary, text and keyed dictionary
 * streams.
 */
using UnityEngine;

/// <summary>
/// ActivityContent序列化类
/// </summary>
public static class ActivityContentPropertySerializer
{
    /// <summary>
    /// The binary layout is State, Value, ValueSup, and the ViIStream Read below must keep this
    /// order.
    /// </summary>
    public static void Append(ViOStream OS, ActivityContentProperty value)
    {
        ViSerializer<byte>.Append(OS, value.State);
        ViSerializer<int>.Append(OS, value.Value);
        ViSerializer<int>.Append(OS, value.ValueSup);
    }

    public static void Read(ViIStream IS, out ActivityContentProperty value)
    {
        ViSerializer<byte>.Read(IS, out value.State);
        ViSerializer<int>.Read(IS, out value.Value);
        ViSerializer<int>.Read(IS, out value.ValueSup);
    }

    /// <summary>
    /// Returns false at the first field that fails to parse. Later fields stay at default, while
    /// the failing field holds whatever the inner read assigned.
    /// </summary>
    public static bool Read(ViStringIStream IS, out ActivityContentProperty value)
    {
        value = default(ActivityContentProperty);
        if (!ViSerializer<byte>.Read(IS, out value.State))
        {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.Value))
        {
            return false;
        }
        if (!ViSerializer<int>.Read(IS, out value.ValueSup))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keys are head + ".State", head + ".Value" and head + ".ValueSup", so renaming a field here
    /// changes its stored key.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, ActivityContentProperty value)
    {
        ViSerializer<byte>.Append(OS, head + ".State", value.State);
        ViSerializer<int>.Append(OS, head + ".Value", value.Value);
        ViSerializer<int>.Append(OS, head + ".ValueSup", value.ValueSup);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out ActivityContentProperty value)
    {
        value = new ActivityContentProperty();
        ViSerializer<byte>.Read(IS, head, out value.State);
        ViSerializer<int>.Read(IS, head, out value.Value);
        ViSerializer<int>.Read(IS, head, out value.ValueSup);
    }
}
