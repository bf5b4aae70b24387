/// <summary>
/// Bit-mask helpers on 64-bit masks.
/// </summary>
public static class ViMask64
{
	public static bool HasAny(long value, long mask)
	{
		return (value & mask) != 0;
	}

	public static bool HasAll(long value, long mask)
	{
		return (value & mask) == mask;
	}

	public static void Add(ref long value, long mask)
	{
		value |= mask;
	}
}
