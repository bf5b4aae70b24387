/*
 * Turns a tick count or a DateTime into display text. The tick-count printers split the time with
 * ViTickCount.GetTime into days, hours, minutes and seconds. Print writes at most tagCount units,
 * each followed by its unit character, while SimplePrint writes zero-padded fields separated by
 * colons. The DateTime printers write fields from year down to second, starting at tagStart and
 * stopping after tagCount fields.
 */
using UnityEngine;
using System.Text;
using System;

public struct FormatTime
{
	public long Value;
	public string Print()
	{
		// Shows at most two units.
		return Print(Value, 2);
	}

	/// <summary>
	/// A unit is written only while count remains and its value is nonzero. Leading zero units cost
	/// nothing, but after the first written unit every later unit uses up a slot, even a zero one.
	/// With count 2, 1 day 0 hours 5 minutes prints only the day, because the zero hour takes the
	/// second slot.
	/// </summary>
	private static void Print(StringBuilder str, int value, string desc, ref int count, ref bool started)
	{
		if(count > 0 && value > 0)
		{
			str.Append(value);
			str.Append(desc);
			started = true;
		}
		if(started)
		{
			count--;
		}
	}

	/// <summary>
	/// 显示时间
	/// </summary>
	public static string Print(long time, int tagCount)
	{
		return Print(time, tagCount, false);
	}

	public static string Print(long time, int tagCount, bool isAccurate)
	{
		StringBuilder str = new StringBuilder();
		int day, hour, minicute, sencond;
		ViTickCount.GetTime(time, out day, out hour, out minicute, out sencond);

		bool started = false;
		Print(str, day, "天", ref tagCount, ref started);
		Print(str, hour, "时", ref tagCount, ref started);
		Print(str, minicute, "分", ref tagCount, ref started);
		Print(str, sencond, "秒", ref tagCount, ref started);
		// With isAccurate, if the seconds are zero and a slot is left, the remainder of time
		// modulo ViTickCount.SECOND is scaled by 0.01 and appended. The ".0" format drops a
		// leading zero, so 0.5 prints as ".5".
		if(isAccurate && tagCount > 0 && sencond == 0)
		{
			str.Append((time%ViTickCount.SECOND*0.01f).ToString(".0"));
			str.Append("秒");
			tagCount--;
		}
		return str.ToString();
	}

	/// <summary>
	/// 显示时间
	/// </summary>
	/// <param name="tagCount">1:s, 2:m:s, 3:h:m:s,4:d:h:m:s</param>
	public static string SimplePrint(long time, int tagCount)
	{
		string result = string.Empty;
		int day, hour, minicute, sencond;
		ViTickCount.GetTime(time, out day, out hour, out minicute, out sencond);
		// The largest field shown absorbs all larger units. With tagCount 2, 1 hour 5 minutes 3
		// seconds gives 65:03. Any value outside 1 to 4 falls back to the full four-field form.
		switch(tagCount)
		{
		case 1:
			result = (day * 24 * 60 * 60 + hour * 60 * 60 + minicute * 60 + sencond).ToString("00");
			break;
		case 2:
			result = (day * 24 * 60 + hour * 60 + minicute).ToString("00") + ":" + sencond.ToString("00");
			break;
		case 3:
			result = (day * 24 + hour).ToString("00") + ":" + minicute.ToString("00") + ":" + sencond.ToString("00");
			break;
		case 4:
			result = day.ToString("00") + ":" + hour.ToString("00") + ":" + minicute.ToString("00") + ":" + sencond.ToString("00");
			break;
		default:
			result = day.ToString("00") + ":" + hour.ToString("00") + ":" + minicute.ToString("00") + ":" + sencond.ToString("00");
			break;
		}
		return result;
	}

	/// <summary>
	/// tagStart 0 is the year and 5 is the second. Fields are joined with no separators or padding,
	/// so tagStart 3 with tagCount 2 on 09:07 gives 97.
	/// </summary>
	public static string Print(DateTime time, int tagStart, int tagCount)
	{
		StringBuilder str = new StringBuilder();
		if (tagStart <= 0 && tagCount > 0)
		{
			str.Append(time.Year);
			tagCount--;
		}
		if (tagStart <= 1 && tagCount > 0)
		{
			str.Append(time.Month);
			tagCount--;
		}
		if (tagStart <= 2 && tagCount > 0)
		{
			str.Append(time.Day);
			tagCount--;
		}
		if (tagStart <= 3 && tagCount > 0)
		{
			str.Append(time.Hour);
			tagCount--;
		}
		if (tagStart <= 4 && tagCount > 0)
		{
			str.Append(time.Minute);
			tagCount--;
		}
		if (tagStart <= 5 && tagCount > 0)
		{
			str.Append(time.Second);
			tagCount--;
		}
		return str.ToString();
	}

	/// <summary>
	/// A separator goes before a field only when tagStart is below that field's index, so the first
	/// field printed has none. For example, tagStart 3 with tagCount 3 on 09:07:05 gives 09:07:05.
	/// </summary>
	public static string SimplePrint(DateTime time, int tagStart, int tagCount)
	{
		StringBuilder str = new StringBuilder();
		if (tagStart <= 0 && tagCount > 0)
		{
			str.Append(time.Year);
			tagCount--;
		}
		if (tagStart <= 1 && tagCount > 0)
		{
			if (tagStart < 1)
				str.Append("-");

			str.Append(time.Month.ToString("00"));
			tagCount--;
		}
		if (tagStart <= 2 && tagCount > 0)
		{
			if (tagStart < 2)
				str.Append("-");

			str.Append(time.Day.ToString("00"));
			tagCount--;
		}
		if (tagStart <= 3 && tagCount > 0)
		{
			if (tagStart < 3)
				str.Append(" ");

			str.Append(time.Hour.ToString("00"));
			tagCount--;
		}
		if (tagStart <= 4 && tagCount > 0)
		{
			if (tagStart < 4)
				str.Append(":");

			str.Append(time.Minute.ToString("00"));
			tagCount--;
		}
		if (tagStart <= 5 && tagCount > 0)
		{
			if (tagStart < 5)
				str.Append(":");

			str.Append(time.Second.ToString("00"));
			tagCount--;
		}
		return str.ToString();
	}
}
