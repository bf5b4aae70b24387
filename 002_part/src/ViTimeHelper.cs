/// <summary>
/// Holds one constant: the number of milliseconds in a second, 1000.
/// </summary>
public static class ViTimeHelper
{
	public const int MillisecondPerSecond = 1000;
}
