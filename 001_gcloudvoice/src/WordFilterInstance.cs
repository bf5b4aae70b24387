/*
 * Fills one shared ViWordFilter from the ForbidedStringStruct table, pairing each forbidden string
 * with a row of asterisks of the same length. Start scans the table twice: first to find the
 * longest name, then to add every non-empty name.
 */
using System;

public static class WordFilterInstance
{
    static ViWordFilter _instance = new ViWordFilter();
    public static ViWordFilter Instance
    {
        get
        {
            return _instance;
        }
    }

    public static void Start()
    {
        int max = 0;
        for (int idx = 0; idx < ViSealedDB<ForbidedStringStruct>.Array.Count; idx++)
        {
            ForbidedStringStruct str = ViSealedDB<ForbidedStringStruct>.Array[idx];
            max = Math.Max(str.Name.Length, max);
        }

        // The longest name length is passed on, or 0 when the table is empty.
        _instance.SetMaxLen(max);

        // One mask is built per length from 0 to max, so strs[w.Length] is always in range. With
        // max 4, strs[3] is "***".
        String[] strs = new String[max+1];
        for (int idx = 0; idx < max + 1; idx++)
        {
            strs[idx] = ReplaceStr(idx);
        }

        for (int idx = 0; idx < ViSealedDB<ForbidedStringStruct>.Array.Count; idx++)
        {
            ForbidedStringStruct str = ViSealedDB<ForbidedStringStruct>.Array[idx];
            string w = str.Name;
            // Empty names are skipped and never reach the filter.
            if (w.Length>0)
            {
                _instance.AddWord(w, strs[w.Length]);
            }
        }
    }

    private static string ReplaceStr(int len)
    {
        if (len==0)
        {
            return String.Empty;
        }
        string r = String.Empty;
        for (int idx = 0; idx < len; idx++)
        {
            r = r + "*";
        }
        return r;
    }
}
