using System;
using System.Collections.Generic;

/// <summary>
/// Keyed text form of a record: Add stores "head.Field" = text entries in order. Get(key) returns
/// the next entry, from the read position on, whose key is key or lies under it ("key.x", "key[0]"),
/// and moves the position past it. So a serializer may read a record's fields in Append order by
/// passing its head unchanged, as the *PropertySerializer readers do, and an exact key is found
/// anywhere (the search wraps to the start). A key not found gives defaultValue.
/// </summary>
public class ViStringDictionaryStream
{
    private List<KeyValuePair<string, string>> _list = new List<KeyValuePair<string, string>>();
    private int _current;

    public void Add(string key, string value)
    {
        _list.Add(new KeyValuePair<string, string>(key, value));
    }

    public string Get(string key, string defaultValue)
    {
        int index = _Find(key, _current, _list.Count);
        if (index < 0)
        {
            index = _Find(key, 0, _current);
        }
        if (index < 0)
        {
            return defaultValue;
        }
        _current = index + 1;
        return _list[index].Value;
    }

    private int _Find(string key, int begin, int end)
    {
        for (int i = begin; i < end; ++i)
        {
            string entry = _list[i].Key;
            if (entry.StartsWith(key, StringComparison.Ordinal)
                && (entry.Length == key.Length || entry[key.Length] == '.' || entry[key.Length] == '['))
            {
                return i;
            }
        }
        return -1;
    }
}
