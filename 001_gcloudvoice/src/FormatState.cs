/// <summary>
/// Field counts for FormatTime.SimplePrint: 3 prints hours:minutes:seconds.
/// </summary>
public enum FormatState
{
    HourMinuteSecond = 3,
}
