/*
 * Turns player identification records into text. PrintTo appends a record's NameAlias, and the
 * list form joins records with commas. The Desc extension methods return the same text as a new
 * string, for one record or a list. Received-data variants read their fields through .Value.
 */
using System.Collections.Generic;

public static partial class Serializer
{
    public static void PrintTo(PlayerIdentificationProperty value, ref string strValue)
    {
        if (string.IsNullOrEmpty(value.Name))
        {
            strValue += value.NameAlias;
        }
        else
        {
            strValue += value.NameAlias;
        }
    }

    public static void PrintTo(List<PlayerIdentificationProperty> list, ref string strValue)
    {
        bool bFrist = true;
        foreach (PlayerIdentificationProperty value in list)
        {
            if (bFrist)
            {
                bFrist = false;
            }
            else
            {
                strValue += ",";
            }
            PrintTo(value, ref strValue);
        }
    }

    public static string Desc(this PlayerIdentificationProperty value)
    {
        if (string.IsNullOrEmpty(value.Name))
        {
            return value.NameAlias;
        }
        else
        {
            return value.NameAlias;
        }
    }

    /// <summary>
    /// Starts from an empty string, so an empty list gives an empty string.
    /// </summary>
    public static string Desc(this List<PlayerIdentificationProperty> list)
    {
        bool first = true;

        string desc = string.Empty;
        foreach (PlayerIdentificationProperty item in list)
        {
            if (first)
                first = false;
            else
                desc += ",";
            PrintTo(item, ref desc);
        }

        return desc;
    }

    /// <summary>
    /// The wrapped fields are read through .Value, and NameAlias.Value is returned.
    /// </summary>
    public static string Desc(this ReceiveDataPlayerIdentificationProperty value)
    {
        if (string.IsNullOrEmpty(value.Name.Value))
        {
            return value.NameAlias.Value;
        }
        else
        {
            return value.NameAlias.Value;
        }
    }

    public static string Desc(this List<ReceiveDataPlayerIdentificationProperty> list)
    {
        bool first = true;

        string desc = string.Empty;
        foreach (var item in list)
        {
            if (first)
                first = false;
            else
                desc += ",";
            // Each received item is converted to PlayerIdentificationProperty so that the shared
            // PrintTo can format it.
            PrintTo((PlayerIdentificationProperty)item, ref desc);
        }

        return desc;
    }
}
