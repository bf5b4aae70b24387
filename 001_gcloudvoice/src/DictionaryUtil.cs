/*
 * Dictionary helpers, chiefly for a line-based key:value version text: ReadVersionToDictionary
 * parses text into a dictionary, and DictionaryToLineString and WriteVersionDictionary turn one
 * back into text.
 */
using System.Collections.Generic;
using System.IO;

public static class DictionaryUtil
{
    public static TValue GetValueFromDictionary<TKey, TValue>(Dictionary<TKey, TValue> dic, TKey key,TValue defaultValue)
    {
        if (dic.ContainsKey(key))
        {
            return dic[key];
        }

        return defaultValue;
    }

    public static void AddOrModifyValue<TKey, TValue>(Dictionary<TKey, TValue> dic, TKey key, TValue value)
    {
        if (dic.ContainsKey(key))
        {
            dic[key] = value;
        }
        else
        {
            dic.Add(key, value);
        }
    }

    public static void ReadVersionToDictionary(string versionText, Dictionary<string, string> dic)
    {
        if (dic==null)
        {
            return;
        }

        // The dictionary is emptied first, so its old entries never survive a read.
        dic.Clear();
        // Accepts both CRLF and LF line endings.
        string[] lines = versionText.Replace("\r\n", "\n").Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            if (lines[i].IndexOf(':') < 0)
            {
                continue;
            }
            // Splits at the first colon, so "a:b:c" gives key "a" and value "b:c"; a later
            // duplicate key overwrites the earlier value.
            string key = lines[i].Substring(0,lines[i].IndexOf(':'));
            string value = lines[i].Substring(lines[i].IndexOf(':')+1);
            AddOrModifyValue(dic, key, value);
        }
    }

    public static void WriteVersionDictionary(string path, Dictionary<string, string> dic )
    {
        var lineString = DictionaryToLineString(dic);
        File.WriteAllText(path, lineString);
    }

    public static string DictionaryToLineString(Dictionary<string, string> dic)
    {
        var lines = new string[dic.Count];
        var i = 0;
        foreach (var pair in dic)
        {
            lines[i] = pair.Key + ":" + pair.Value;
            i++;
        }
        // Joined with CRLF and no trailing newline; line order follows the dictionary's
        // enumeration.
        return string.Join("\r\n", lines);

    }
}
