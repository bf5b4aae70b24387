using System;

/// <summary>
/// Math on the ground plane (x/z). The ViInt3 overloads are integer-only for the logic; the float
/// overloads serve the visual side. Angles follow the engine's yaw: 0 faces +z, 90 degrees faces +x.
/// </summary>
public static class ViMath2D
{
	public static long Length2(ViInt3 a, ViInt3 b)
	{
		long dx = (long)a.x - b.x;
		long dz = (long)a.z - b.z;
		return dx * dx + dz * dz;
	}

	public static int Length(ViInt3 a, ViInt3 b)
	{
		return ViIntMath.Sqrt(Length2(a, b));
	}

	public static float Length(float x0, float z0, float x1, float z1)
	{
		float dx = x0 - x1;
		float dz = z0 - z1;
		return (float)Math.Sqrt(dx * dx + dz * dz);
	}

	public static float Rad2Deg(float rad)
	{
		return rad * ViMathDefine.Rad2Deg;
	}

	public static float Deg2Rad(float deg)
	{
		return deg * ViMathDefine.Deg2Rad;
	}

	/// <summary>
	/// Radians given as a fraction to whole degrees, rounded: 1571/1000 gives 90.
	/// </summary>
	public static int Rad2Deg(ref ViFactor rad)
	{
		return new ViFactor(rad.nom * 180 * ViFactor.pi.den, rad.den * ViFactor.pi.nom).roundInt;
	}

	/// <summary>
	/// Yaw of the direction (x, z) in radians, in (-PI, PI].
	/// </summary>
	public static float GetAngle(float x, float z)
	{
		return (float)Math.Atan2(x, z);
	}

	/// <summary>
	/// Yaw of the direction (x, z) in radians, in [0, 2PI).
	/// </summary>
	public static float GetDirection(float x, float z)
	{
		float angle = GetAngle(x, z);
		return angle < 0 ? angle + ViMathDefine.PI_X2 : angle;
	}

	/// <summary>
	/// Rotates (x, y) by rad counterclockwise into (outX, outY).
	/// </summary>
	public static void Rotate(float x, float y, float rad, ref float outX, ref float outY)
	{
		float c = (float)Math.Cos(rad);
		float s = (float)Math.Sin(rad);
		outX = x * c - y * s;
		outY = x * s + y * c;
	}
}
