/// <summary>
/// Named int and string entries with extension lookups over a ViStaticArray. Each lookup scans
/// linearly and compares names without regard to case, and the first match wins. The overloads
/// differ only on a miss: one returns the caller's default, one returns 0 or an empty string, and
/// GetValue returns false and leaves its ref argument unchanged.
/// </summary>
public class ViMiscInt32
{
    public string name = string.Empty;
    public string _Name {get{return name;}}
    public int value;
    public int _Value{get{return value;}}
}

public static class ViMiscInt32Assisstant
{
    /// <summary>
    /// string.Compare with ignoreCase true uses the current culture, so "Speed" matches a key of
    /// "speed". Each call costs one pass over the array.
    /// </summary>
    public static int Value(this ViStaticArray<ViMiscInt32> datas, string key, int defaultValue)
    {
        for (int i = 0; i < datas.Length; ++i)
        {
            if (string.Compare(datas[i]._Name, key, true) == 0)
            {
                return datas[i]._Value;
            }
        }
        return defaultValue;
    }
    public static int Value(this ViStaticArray<ViMiscInt32> datas, string key)
    {
        for (int i = 0; i < datas.Length; ++i)
        {
            if (string.Compare(datas[i]._Name, key, true) == 0)
            {
                return datas[i]._Value;
            }
        }
        return 0;
    }
    /// <summary>
    /// On a hit it writes the value and returns true. On a miss the ref argument keeps whatever the
    /// caller put in it, which lets the caller preset a fallback.
    /// </summary>
    public static bool GetValue(this ViStaticArray<ViMiscInt32> datas, string key, ref int value)
    {
        for (int i = 0; i < datas.Length; ++i)
        {
            if (string.Compare(datas[i]._Name, key, true) == 0)
            {
                value = datas[i]._Value;
                return true;
            }
        }
        return false;
    }
}

public class ViMiscString
{
    public string name = string.Empty;
    public string _Name {get{return name;}}
    public string value = string.Empty;
    public string _Value{get{return value;}}
}

public static class ViMiscStringAssisstant
{
    public static string Value(this ViStaticArray<ViMiscString> datas, string key, string defaultValue)
    {
        for (int i = 0; i < datas.Length; ++i)
        {
            if (string.Compare(datas[i]._Name, key, true) == 0)
            {
                return datas[i]._Value;
            }
        }
        return defaultValue;
    }
    /// <summary>
    /// An empty-string result cannot tell a miss apart from an entry whose value is empty. Use
    /// GetValue when that difference matters.
    /// </summary>
    public static string Value(this ViStaticArray<ViMiscString> datas, string key)
    {
        for (int i = 0; i < datas.Length; ++i)
        {
            if (string.Compare(datas[i]._Name, key, true) == 0)
            {
                return datas[i]._Value;
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// As with the int version, a miss returns false and leaves value unchanged.
    /// </summary>
    public static bool GetValue(this ViStaticArray<ViMiscString> datas, string key, ref string value)
    {
        for (int i = 0; i < datas.Length; ++i)
        {
            if (string.Compare(datas[i]._Name, key, true) == 0)
            {
                value = datas[i]._Value;
                return true;
            }
        }
        return false;
    }
}
