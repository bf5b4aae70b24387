/// <summary>
/// 日志分类
/// </summary>
public class LogCategory
{
    /// <summary>
    /// Indices into Names, Dirs and LogHelper's logger array. Max is their count and sizes those
    /// arrays.
    /// </summary>
    public static readonly int Normal = 0;
    public static readonly int Sync = 1;
    public static readonly int Replay = 2;
    public static readonly int Max = 3;

    public static readonly string[] Names = { "Normal", "Sync", "Replay" };
    /// <summary>
    /// Filled by LogHelper.Init.
    /// </summary>
    public static string[] Dirs = new string[LogCategory.Max];
}
