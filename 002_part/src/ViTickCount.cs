using System;

/// <summary>
/// Time in ticks of a hundredth of a second, as the timers count it.
/// </summary>
public static class ViTickCount
{
	public const int SECOND = 100;
	public const int MINUTE = 60 * SECOND;
	public const int HOUR = 60 * MINUTE;
	public const int DAY = 24 * HOUR;

	private static readonly DateTime s_1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Local date of a time counted in ticks from 1970-01-01 UTC.
	/// </summary>
	public static DateTime Date(long time1970)
	{
		return s_1970.AddMilliseconds(time1970 * 1000.0 / SECOND).ToLocalTime();
	}

	public static void GetTime(long time, out int day, out int hour, out int minute, out int second)
	{
		day = (int)(time / DAY);
		hour = (int)(time % DAY / HOUR);
		minute = (int)(time % HOUR / MINUTE);
		second = (int)(time % MINUTE / SECOND);
	}
}
