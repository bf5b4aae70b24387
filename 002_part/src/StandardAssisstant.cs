/*
 * Small static helpers: counting list entries at or below a value, dictionary lookups with a
 * fallback, joining strings over an index range, null-tolerant casts, bulk appends and conditional
 * dictionary writes.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public static class StandardAssisstant
{
    /// <summary>
    /// 指定した値が以下のリスト内にいくつあるか数えます
    /// </summary>
    public static int CountUp(int value, List<int> list)
    {
        int count = 0;
        for (int i = 0; i < list.Count; ++i)
        {
            // Counts entries less than or equal to value, so value 5 over {1, 5, 7} gives 2.
            if (value >= list[i])
                ++count;
        }
        return count;
    }
    public static int CountUp(uint value, List<uint> list)
    {
        int count = 0;
        for (int i = 0; i < list.Count; ++i)
        {
            if (value >= list[i])
                ++count;
        }
        return count;
    }

    /// <summary>
    /// ValueがあればValueを取得し、なければ指定したデフォルト値を返します
    /// </summary>
    public static TValue Value<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue DEFAULT_VALUE)
    {
        TValue ret;
        // TryGetValue does a single lookup, and a missing key yields DEFAULT_VALUE instead of
        // throwing.
        if (dict.TryGetValue(key, out ret))
            return ret;
        return DEFAULT_VALUE;
    }

    /// <summary>
    /// リストを文字列結合します
    /// </summary>
    public static string Combine(List<string> list, string front, string back, string split, int startIdx, int endIdx)
    {
        string s = string.Empty;

        // An endIdx beyond the list is cut down via Min, so passing a large end joins through the
        // last element.
        endIdx = ViMathDefine.Min(endIdx, list.Count);
        for (int i = startIdx; i < endIdx; ++i)
        {
            // The separator goes only between items: {a, b} with front "[", back "]" and split ","
            // gives "[a],[b]", and an empty range gives an empty string.
            if (i != startIdx)
                s += split;
            s += front + list[i] + back;
        }

        return s;
    }
    public static string Combine(List<string> list, string front, string back, string split)
    {
        return Combine(list, front, back, split, 0, list.Count);
    }
    
    /// <summary>
    /// nullを許容するキャストを行います
    /// </summary>
    public static TDerive DynamicCast<TDerive>(object obj) where TDerive : class
    {
        if (obj == null) return null;
        return obj as TDerive;
    }
    public static TDerive DynamicCast<TDerive, TBase>(TBase obj) where TDerive : class where TBase : class
    {
        if (obj == null) return null;
        return obj as TDerive;
    }

    public static void AddValue<T>(List<T> list, int size, T value)
    {
        // Capacity is raised once before adding so the loop does not repeatedly reallocate.
        list.Capacity += size;

        for (int i = 0; i < size; ++i)
        {
            list.Add(value);
        }
    }

    /// <summary>
    /// 要素がすでにあれば上書き、なければ新しくDictionaryに追加を行います
    /// 内部的には要素があるかチェックしてから追加を行います。
    /// </summary>
    public static void SetValue<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value, bool insert)
    {
        // With insert false, a missing key leaves the dictionary unchanged.
        if (dict.ContainsKey(key))
        {
            dict[key] = value;
        }
        else if (insert)
        {
            dict.Add(key, value);
        }
    }
}
