/*
 * Writes and reads ViNormalDataPtr<T> values and collections of them on binary streams, where each
 * collection is a packed count followed by its elements. Dictionaries interleave each key, handled
 * by ViSerializer<TKey>, with its value. Every reader creates its empty output first, so a bad
 * count yields an empty collection plus a warning. Also copies a length-prefixed byte block into a
 * new output stream and offers string-dictionary variants keyed by a head string.
 */
using System.Collections.Generic;

/// <summary>
/// 序列化工具
/// </summary>
public class ViGameSerializer<T> : ViSerializer<T>
{
	public static void Append(ViOStream OS, ViNormalDataPtr<T> ptr)
    {
        ptr.Print(OS);
    }

    /// <summary>
    /// Writes the count once, then each element in list order, so Read(List) rebuilds the same
    /// order.
    /// </summary>
    public static void Append(ViOStream OS, List<ViNormalDataPtr<T>> list)
    {
        int count = list.Count;
        OS.AppendPacked(count);
        for (int i = 0; i < list.Count; ++i)
        {
            Append(OS, list[i]);
        }
    }
    
    public static void Append(ViOStream OS, HashSet<ViNormalDataPtr<T>> list)
    {
        int count = list.Count;
        OS.AppendPacked(count);
        foreach(var item in list)
        {
            Append(OS, item);
        }
    }
    
    /// <summary>
    /// Order follows the dictionary's enumeration, so the byte layout can differ between runs while
    /// holding the same pairs.
    /// </summary>
    public static void Append<TKey>(ViOStream OS, Dictionary<TKey, ViNormalDataPtr<T>> list)
    {
        int count = list.Count;
        OS.AppendPacked(count);
        foreach(var item in list)
        {
            ViSerializer<TKey>.Append(OS, item.Key);
            Append(OS, item.Value);
        }
    }
    
    public static void Read(ViIStream IS, out ViNormalDataPtr<T> ptr)
    {
        ptr = new ViNormalDataPtr<T>();

        ptr.Load(IS);
    }
    
    public static void Read(ViIStream IS, out List<ViNormalDataPtr<T>> list)
    {
        list = new List<ViNormalDataPtr<T>>();

        int count;
        if (!IS.ReadPacked(out count))
        {
            ViDebuger.Warning("ViSerializer.Read Error");
            return;
        }
        // The count is rejected if it is negative or larger than the bytes left. This check runs
        // before Capacity is set, so a corrupt count cannot trigger a huge allocation.
        if (count < 0 || count > IS.RemainLength)
        {
            ViDebuger.Warning("ViSerializer.Read.size Error");
            return;
        }

        list.Capacity = count;
        for (int i = 0; i < count; ++i)
        {
            ViNormalDataPtr<T> value;
            Read(IS, out value);
            list.Add(value);
        }
    }
    
    public static void Read(ViIStream IS, out HashSet<ViNormalDataPtr<T>> list)
    {
        list = new HashSet<ViNormalDataPtr<T>>();
        
        int count;
        if (!IS.ReadPacked(out count))
        {
            ViDebuger.Warning("ViSerializer.Read Error");
            return;
        }
        // Only the upper bound is checked here. A negative count passes the check, and the loop
        // then runs zero times.
        if (count > IS.RemainLength)
        {
            ViDebuger.Warning("ViSerializer.Read.size Error");
            return;
        }

        for (int i = 0; i < count; ++i)
        {
            ViNormalDataPtr<T> value;
            Read(IS, out value);
            // An element equal to one already in the set is not added again, so the set can end up
            // smaller than count.
            list.Add(value);
        }
    }
    
    public static void Read<TKey>(ViIStream IS, out Dictionary<TKey, ViNormalDataPtr<T>> list)
    {
        list = new Dictionary<TKey, ViNormalDataPtr<T>>();
        
        int count;
        if (!IS.ReadPacked(out count))
        {
            ViDebuger.Warning("ViSerializer.Read Error");
            return;
        }
        if (count > IS.RemainLength)
        {
            ViDebuger.Warning("ViSerializer.Read.size Error");
            return;
        }

        for (int i = 0; i < count; ++i)
        {
            TKey key;
            ViSerializer<TKey>.Read(IS, out key);

            ViNormalDataPtr<T> value;
            Read(IS, out value);

            // Dictionary.Add throws if the stream holds the same key twice.
            list.Add(key, value);
        }
    }
	public static bool Read(ViIStream IS, out ViOStream OS)
    {
    	OS = new ViOStream();

        int len;
        if (!IS.ReadPacked(out len))
        {
            ViDebuger.Warning("ViSerializer.Read Error");
            return false;
        }
        
        if (len < 0 || len > IS.RemainLength)
        {
            ViDebuger.Warning("ViSerializer.Read.size Error");
            return false;
        }
        // Copies len bytes from the current read position. The loop below then reads and discards
        // the same len bytes one at a time to move the cursor past the block. For example, with
        // len 3, three bytes are copied and the cursor advances by 3.
        OS.Append(IS.Buffer, IS.Current, len);
        for (int i = 0; i < len; ++i)
        {
            byte skipped;
            ViSerializer<byte>.Read(IS, out skipped);
        }
        return true;
    }
    
    /// <summary>
    /// Reads nothing from IS. It returns a fresh default pointer and reports success.
    /// </summary>
    public static bool Read(ViStringIStream IS, out ViNormalDataPtr<T> value)
    {
        value = new ViNormalDataPtr<T>();
        return true;
    }
    
    public static void Append(ViStringDictionaryStream OS, string head, ViNormalDataPtr<T> ptr)
    {
        ptr.Print(head, OS);
    }

    /// <summary>
    /// The head string is passed through to Load as the prefix that selects this value's entries.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out ViNormalDataPtr<T> ptr)
    {
        ptr = new ViNormalDataPtr<T>();
        ptr.Load(head, IS);
    }
    
}
