/// <summary>
/// The framework's log. A message at a level below LogLevel is dropped; the others go to the
/// callback of their level (LogManager routes them to Unity's log and, from WriteLevel up, to
/// the log file).
/// </summary>
public static class ViDebuger
{
	public delegate void OnPrintStringCallback(string msg);

	public static ViLogLevel LogLevel = ViLogLevel.Notice;
	public static ViLogLevel WriteLevel = ViLogLevel.ALL;

	public static OnPrintStringCallback DebugCallback;
	public static OnPrintStringCallback InfoCallback;
	public static OnPrintStringCallback NoticeCallback;
	public static OnPrintStringCallback WarningCallback;
	public static OnPrintStringCallback ErrorCallback;

	public static void Debug(string msg)
	{
		_Print(ViLogLevel.Debug, DebugCallback, msg);
	}

	public static void Info(string msg)
	{
		_Print(ViLogLevel.Info, InfoCallback, msg);
	}

	public static void Notice(string msg)
	{
		_Print(ViLogLevel.Notice, NoticeCallback, msg);
	}

	public static void Warning(string msg)
	{
		_Print(ViLogLevel.Warning, WarningCallback, msg);
	}

	public static void Error(string msg)
	{
		_Print(ViLogLevel.Error, ErrorCallback, msg);
	}

	public static void AssertWarning(bool condition, string msg = "")
	{
		if (!condition)
		{
			Warning("Assert: " + msg);
		}
	}

	public static void AssertError(bool condition, string msg = "")
	{
		if (!condition)
		{
			Error("Assert: " + msg);
		}
	}

	private static void _Print(ViLogLevel level, OnPrintStringCallback callback, string msg)
	{
		if (level >= LogLevel && callback != null)
		{
			callback(msg);
		}
	}
}
