/*
 * Serializes an ExchangeActivityProperty, whose single field CountList is passed whole to
 * ViSerializer<ExchangeCountArrayProperty> for binary, text and keyed dictionary streams.
 */
using UnityEngine;

/// <summary>
/// ExchangeActivity序列化类
/// </summary>
public static class ExchangeActivityPropertySerializer
{
    public static void Append(ViOStream OS, ExchangeActivityProperty value)
    {
        ViSerializer<ExchangeCountArrayProperty>.Append(OS, value.CountList);
    }

    public static void Read(ViIStream IS, out ExchangeActivityProperty value)
    {
        ViSerializer<ExchangeCountArrayProperty>.Read(IS, out value.CountList);
    }

    /// <summary>
    /// With only one field, the result is simply whether CountList parsed; on false, CountList
    /// holds whatever the inner read assigned.
    /// </summary>
    public static bool Read(ViStringIStream IS, out ExchangeActivityProperty value)
    {
        value = default(ExchangeActivityProperty);
        if (!ViSerializer<ExchangeCountArrayProperty>.Read(IS, out value.CountList))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// CountList is stored under head + ".CountList".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, ExchangeActivityProperty value)
    {
        ViSerializer<ExchangeCountArrayProperty>.Append(OS, head + ".CountList", value.CountList);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out ExchangeActivityProperty value)
    {
        value = new ExchangeActivityProperty();
        ViSerializer<ExchangeCountArrayProperty>.Read(IS, head, out value.CountList);
    }
}
