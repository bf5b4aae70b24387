// Stands in for NGUI's Localization: the known languages (header of Resources/Localization) and the chosen one.
using UnityEngine;

public static class Localization
{
    static string[] _knownLanguages;
    static string _language;

    /// <summary>
    /// The columns after the key column in the first line of the "Localization" text asset; null
    /// when there is no such asset.
    /// </summary>
    public static string[] knownLanguages
    {
        get
        {
            if (_knownLanguages == null)
            {
                TextAsset asset = Resources.Load<TextAsset>("Localization");
                if (asset != null)
                {
                    string[] header = asset.text.Split('\n')[0].Trim().Split(',');
                    _knownLanguages = new string[header.Length - 1];
                    System.Array.Copy(header, 1, _knownLanguages, 0, _knownLanguages.Length);
                }
            }
            return _knownLanguages;
        }
    }

    /// <summary>
    /// The first known language until one is set.
    /// </summary>
    public static string language
    {
        get
        {
            if (_language == null && knownLanguages != null && knownLanguages.Length > 0)
            {
                _language = knownLanguages[0];
            }
            return _language;
        }
        set { _language = value; }
    }
}
