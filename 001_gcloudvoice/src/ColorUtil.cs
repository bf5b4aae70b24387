/*
 * Defines hex colour codes and bracketed tags built from them; END_FLAG is the closing tag.
 */
using UnityEngine;

public class ColorUtil
{
    public static readonly string FLAG_L = "[";
    public static readonly string FLAG_R = "]";

    public static readonly string END_FLAG = "[-]";
    public static readonly string RED = "CC0707";
    /// <summary>
    /// Each tag field needs FLAG_L, FLAG_R and its colour declared above it, because static
    /// readonly fields initialize in textual order.
    /// </summary>
    public static readonly string RED_FLAG=FLAG_L + RED + FLAG_R;
    public static readonly string YELLOW = "FFFF00";
    public static readonly string YELLOW_FLAG = FLAG_L + YELLOW + FLAG_R;
    public static readonly string GREY = "808080";
    public static readonly string GREY_FLAG = FLAG_L + GREY + FLAG_R;
}
