/// <summary>
/// Integer math for the lockstep logic: only integer arithmetic, so every machine gets the same
/// result. Division truncates toward zero; a zero divisor gives 0.
/// </summary>
public static class ViIntMath
{
	public static int Divide(int nom, int den)
	{
		return den == 0 ? 0 : nom / den;
	}

	public static long Divide(long nom, long den)
	{
		return den == 0 ? 0 : nom / den;
	}

	/// <summary>
	/// Scales each component by nom/den, e.g. a unit direction (1000 long) times dist/1000.
	/// </summary>
	public static ViInt3 Divide(ViInt3 value, long nom, long den)
	{
		if (den == 0)
		{
			return ViInt3.zero;
		}
		return new ViInt3((int)(value.x * nom / den), (int)(value.y * nom / den), (int)(value.z * nom / den));
	}

	/// <summary>
	/// Floor of the square root (at most int.MaxValue); negative input gives 0.
	/// </summary>
	public static int Sqrt(long value)
	{
		if (value <= 0)
		{
			return 0;
		}
		ulong op = (ulong)value;
		ulong res = 0;
		ulong one = 1UL << 62;
		while (one > op)
		{
			one >>= 2;
		}
		while (one != 0)
		{
			if (op >= res + one)
			{
				op -= res + one;
				res = (res >> 1) + one;
			}
			else
			{
				res >>= 1;
			}
			one >>= 2;
		}
		return res > int.MaxValue ? int.MaxValue : (int)res;
	}
}
