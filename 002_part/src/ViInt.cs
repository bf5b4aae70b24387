/// <summary>
/// Logic values are integers in thousandths; Convert turns one into the float the engine uses.
/// </summary>
public static class ViInt
{
	public static float Convert(int value)
	{
		return value / 1000.0f;
	}

	public static float Convert(long value)
	{
		return value / 1000.0f;
	}
}
