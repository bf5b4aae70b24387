using System;
using System.Collections.Generic;

/// <summary>
/// Serializer of one type T in the three forms of the Vi protocol: binary (ViOStream/ViIStream),
/// typed-command text (ViStringIStream) and keyed text (ViStringDictionaryStream). Each closed
/// type has its own five hooks: ViSerializer.Start binds them for the scalars, and the game binds
/// its records (SYVELIONormalDataEx, SYVELIOScript, GameApplication for ViVector3). Lists and
/// dictionaries of T are built on the element hooks.
/// </summary>
public class ViSerializer<T>
{
    public delegate void DeleAppend(ViOStream OS, T value);
    public delegate void DeleRead(ViIStream IS, out T value);
    public delegate bool DeleReadString(ViStringIStream IS, out T value);
    public delegate void DeleAppendDictionaryString(ViStringDictionaryStream OS, string head, T value);
    public delegate void DeleReadDictionaryString(ViStringDictionaryStream IS, string head, out T value);

    public static DeleAppend AppendExec;
    public static DeleRead ReadExec;
    public static DeleReadString ReadStringExec;
    public static DeleAppendDictionaryString AppendDictionaryStringExec;
    public static DeleReadDictionaryString ReadDictionaryStringExec;

    public static void Append(ViOStream OS, T value)
    {
        AppendExec(OS, value);
    }

    public static void Read(ViIStream IS, out T value)
    {
        ReadExec(IS, out value);
    }

    /// <summary>
    /// False when the words do not parse, or when T has no text reader.
    /// </summary>
    public static bool Read(ViStringIStream IS, out T value)
    {
        if (ReadStringExec == null)
        {
            value = default(T);
            return false;
        }
        return ReadStringExec(IS, out value);
    }

    /// <summary>
    /// The by-ref form of the typed commands; value is left unchanged when the read fails. (C#
    /// cannot overload on ref and out alone, so the stream comes in as a type parameter.)
    /// </summary>
    public static bool Read<TStream>(TStream IS, ref T value) where TStream : ViStringIStream
    {
        T read;
        if (!Read(IS, out read))
        {
            return false;
        }
        value = read;
        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, T value)
    {
        AppendDictionaryStringExec(OS, head, value);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out T value)
    {
        ReadDictionaryStringExec(IS, head, out value);
    }

    /// <summary>
    /// The packed element count, then the elements; a null list is written empty.
    /// </summary>
    public static void Append(ViOStream OS, List<T> list)
    {
        int count = (list == null) ? 0 : list.Count;
        OS.AppendPacked(count);
        for (int i = 0; i < count; ++i)
        {
            Append(OS, list[i]);
        }
    }

    /// <summary>
    /// A bad count (each element takes at least one byte) gives an empty list and a warning.
    /// </summary>
    public static void Read(ViIStream IS, out List<T> list)
    {
        list = new List<T>();
        int count;
        if (!_ReadCount(IS, out count))
        {
            return;
        }
        list.Capacity = count;
        for (int i = 0; i < count; ++i)
        {
            T value;
            Read(IS, out value);
            list.Add(value);
        }
    }

    public static bool Read(ViStringIStream IS, out List<T> list)
    {
        list = new List<T>();
        int count;
        if (!IS.Read(out count) || count < 0)
        {
            return false;
        }
        for (int i = 0; i < count; ++i)
        {
            T value;
            if (!Read(IS, out value))
            {
                return false;
            }
            list.Add(value);
        }
        return true;
    }

    /// <summary>
    /// The by-ref list form of the typed commands; list is left unchanged when the read fails.
    /// </summary>
    public static bool Read<TStream>(TStream IS, ref List<T> list) where TStream : ViStringIStream
    {
        List<T> read;
        if (!Read(IS, out read))
        {
            return false;
        }
        list = read;
        return true;
    }

    /// <summary>
    /// With head "A": "A.Count", then the elements under "A[0]", "A[1]" ...
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, List<T> list)
    {
        int count = (list == null) ? 0 : list.Count;
        OS.Add(head + ".Count", ViStringSerialize.ToString(count));
        for (int i = 0; i < count; ++i)
        {
            Append(OS, head + "[" + i + "]", list[i]);
        }
    }

    public static void Read(ViStringDictionaryStream IS, string head, out List<T> list)
    {
        list = new List<T>();
        int count;
        ViStringSerialize.Read(IS.Get(head, "0"), out count);
        for (int i = 0; i < count; ++i)
        {
            T value;
            Read(IS, head, out value);
            list.Add(value);
        }
    }

    /// <summary>
    /// The packed pair count, then each key and its value.
    /// </summary>
    public static void Append<TKey>(ViOStream OS, Dictionary<TKey, T> list)
    {
        OS.AppendPacked((list == null) ? 0 : list.Count);
        if (list == null)
        {
            return;
        }
        foreach (var pair in list)
        {
            ViSerializer<TKey>.Append(OS, pair.Key);
            Append(OS, pair.Value);
        }
    }

    public static void Read<TKey>(ViIStream IS, out Dictionary<TKey, T> list)
    {
        list = new Dictionary<TKey, T>();
        int count;
        if (!_ReadCount(IS, out count))
        {
            return;
        }
        for (int i = 0; i < count; ++i)
        {
            TKey key;
            ViSerializer<TKey>.Read(IS, out key);
            T value;
            Read(IS, out value);
            list[key] = value;
        }
    }

    /// <summary>
    /// With head "A": "A.Count", then "A[i].Key" and "A[i].Value" for each pair.
    /// </summary>
    public static void Append<TKey>(ViStringDictionaryStream OS, string head, Dictionary<TKey, T> list)
    {
        OS.Add(head + ".Count", ViStringSerialize.ToString((list == null) ? 0 : list.Count));
        if (list == null)
        {
            return;
        }
        int i = 0;
        foreach (var pair in list)
        {
            ViSerializer<TKey>.Append(OS, head + "[" + i + "].Key", pair.Key);
            Append(OS, head + "[" + i + "].Value", pair.Value);
            ++i;
        }
    }

    public static void Read<TKey>(ViStringDictionaryStream IS, string head, out Dictionary<TKey, T> list)
    {
        list = new Dictionary<TKey, T>();
        int count;
        ViStringSerialize.Read(IS.Get(head, "0"), out count);
        for (int i = 0; i < count; ++i)
        {
            TKey key;
            ViSerializer<TKey>.Read(IS, head, out key);
            T value;
            Read(IS, head, out value);
            list[key] = value;
        }
    }

    private static bool _ReadCount(ViIStream IS, out int count)
    {
        if (!IS.ReadPacked(out count))
        {
            ViDebuger.Warning("ViSerializer.Read Error");
            return false;
        }
        if (count < 0 || count > IS.RemainLength)
        {
            ViDebuger.Warning("ViSerializer.Read.size Error");
            return false;
        }
        return true;
    }
}

/// <summary>
/// Binds the scalar types' hooks; GameApplication.Start calls it before any message is handled.
/// </summary>
public static class ViSerializer
{
    private delegate bool DeleParse<T>(string text, out T value);

    public static void Start()
    {
        _Register<bool>((OS, v) => OS.Append(v), (ViIStream IS, out bool v) => IS.Read(out v), (ViStringIStream IS, out bool v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<byte>((OS, v) => OS.Append(v), (ViIStream IS, out byte v) => IS.Read(out v), (ViStringIStream IS, out byte v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<sbyte>((OS, v) => OS.Append(v), (ViIStream IS, out sbyte v) => IS.Read(out v), (ViStringIStream IS, out sbyte v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<short>((OS, v) => OS.Append(v), (ViIStream IS, out short v) => IS.Read(out v), (ViStringIStream IS, out short v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<ushort>((OS, v) => OS.Append(v), (ViIStream IS, out ushort v) => IS.Read(out v), (ViStringIStream IS, out ushort v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<int>((OS, v) => OS.Append(v), (ViIStream IS, out int v) => IS.Read(out v), (ViStringIStream IS, out int v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<uint>((OS, v) => OS.Append(v), (ViIStream IS, out uint v) => IS.Read(out v), (ViStringIStream IS, out uint v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<long>((OS, v) => OS.Append(v), (ViIStream IS, out long v) => IS.Read(out v), (ViStringIStream IS, out long v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<ulong>((OS, v) => OS.Append(v), (ViIStream IS, out ulong v) => IS.Read(out v), (ViStringIStream IS, out ulong v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<float>((OS, v) => OS.Append(v), (ViIStream IS, out float v) => IS.Read(out v), (ViStringIStream IS, out float v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<double>((OS, v) => OS.Append(v), (ViIStream IS, out double v) => IS.Read(out v), (ViStringIStream IS, out double v) => IS.Read(out v), ViStringSerialize.Read);
        _Register<string>((OS, v) => OS.Append(v), (ViIStream IS, out string v) => IS.Read(out v), (ViStringIStream IS, out string v) => IS.Read(out v), ViStringSerialize.Read);
    }

    private static void _Register<T>(ViSerializer<T>.DeleAppend append, ViSerializer<T>.DeleRead read, ViSerializer<T>.DeleReadString readString, DeleParse<T> parse)
    {
        ViSerializer<T>.AppendExec = append;
        ViSerializer<T>.ReadExec = read;
        ViSerializer<T>.ReadStringExec = readString;
        ViSerializer<T>.AppendDictionaryStringExec = (ViStringDictionaryStream OS, string head, T value) => OS.Add(head, ViStringSerialize.ToString(value));
        ViSerializer<T>.ReadDictionaryStringExec = (ViStringDictionaryStream IS, string head, out T value) => parse(IS.Get(head, string.Empty), out value);
    }
}
