using System;

/// <summary>
/// Common math constants and small helpers shared by the float (visual) and integer (logic) code.
/// </summary>
public static class ViMathDefine
{
	public const float PI = 3.14159265f;
	public const float PI_X2 = PI * 2.0f;
	public const float PI_X3 = PI * 3.0f;
	public const float Deg2Rad = PI / 180.0f;
	public const float Rad2Deg = 180.0f / PI;

	public static int Max(int a, int b) { return a > b ? a : b; }
	public static long Max(long a, long b) { return a > b ? a : b; }
	public static float Max(float a, float b) { return a > b ? a : b; }
	public static int Min(int a, int b) { return a < b ? a : b; }
	public static long Min(long a, long b) { return a < b ? a : b; }
	public static float Min(float a, float b) { return a < b ? a : b; }

	public static int Clamp(int value, int inf, int sup) { return value < inf ? inf : (value > sup ? sup : value); }
	public static long Clamp(long value, long inf, long sup) { return value < inf ? inf : (value > sup ? sup : value); }
	public static uint Clamp(uint value, uint inf, uint sup) { return value < inf ? inf : (value > sup ? sup : value); }
	public static float Clamp(float value, float inf, float sup) { return value < inf ? inf : (value > sup ? sup : value); }

	public static int Abs(int value) { return value < 0 ? -value : value; }
	public static long Abs(long value) { return value < 0 ? -value : value; }
	public static float Abs(float value) { return value < 0 ? -value : value; }

	public static float Sign(float value) { return value > 0 ? 1.0f : (value < 0 ? -1.0f : 0.0f); }

	public static float Sqrt(float value) { return (float)Math.Sqrt(value); }

	/// <summary>
	/// Rounds half to even, as the engine's RoundToInt does.
	/// </summary>
	public static int RoundToInt(float value) { return (int)Math.Round(value); }

	/// <summary>
	/// Rounds half away from zero: 2.5 gives 3, -2.5 gives -3.
	/// </summary>
	public static int IntNear(float value) { return (int)Math.Round(value, MidpointRounding.AwayFromZero); }
	public static uint IntNear(uint value) { return value; }

	/// <summary>
	/// True when idx is a valid index of an array of the given size.
	/// </summary>
	public static bool InArray(int idx, int size) { return 0 <= idx && idx < size; }
	public static bool InArray(uint idx, uint size) { return idx < size; }
}
