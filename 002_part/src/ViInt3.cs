using System;

/// <summary>
/// Integer 3-vector of the logic, in thousandths of an engine unit (y is up, x/z the ground).
/// Directions are normalized to a length of 1000. All math here is integer, so every machine
/// computes the same values.
/// </summary>
public struct ViInt3
{
	public static readonly ViInt3 zero = new ViInt3(0, 0, 0);
	public static readonly ViInt3 up = new ViInt3(0, 1000, 0);

	public int x;
	public int y;
	public int z;

	public ViInt3(int x, int y, int z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	/// <summary>
	/// From engine units, truncated toward zero: 1.2345 becomes 1234.
	/// </summary>
	public ViInt3(ViVector3 v)
	{
		x = (int)(v.x * 1000);
		y = (int)(v.y * 1000);
		z = (int)(v.z * 1000);
	}

	/// <summary>
	/// Length on the ground plane (x/z), rounded down.
	/// </summary>
	public int magnitude2D
	{
		get { return ViIntMath.Sqrt((long)x * x + (long)z * z); }
	}

	public long sqrMagnitudeLong2D
	{
		get { return (long)x * x + (long)z * z; }
	}

	public int Length
	{
		get { return ViIntMath.Sqrt((long)x * x + (long)y * y + (long)z * z); }
	}

	/// <summary>
	/// Scales the vector to a length of 1000; a zero vector stays zero.
	/// </summary>
	public void Normalize()
	{
		this = NormalizeTo(1000);
	}

	/// <summary>
	/// This direction scaled to the given length; a zero vector stays zero.
	/// </summary>
	public ViInt3 NormalizeTo(int length)
	{
		long len = Length;
		if (len == 0)
		{
			return this;
		}
		return new ViInt3((int)(x * (long)length / len), (int)(y * (long)length / len), (int)(z * (long)length / len));
	}

	public bool IsEqualXZ(ViInt3 other)
	{
		return x == other.x && z == other.z;
	}

	/// <summary>
	/// Yaw of this direction in degrees, see ViGeographicObject.AngleInt.
	/// </summary>
	public int AngleInt()
	{
		return ViGeographicObject.AngleInt(this);
	}

	/// <summary>
	/// Worked out in 64 bits and clamped to the int range, so the sign that callers test stays
	/// right for vectors between distant positions.
	/// </summary>
	public static int Dot(ViInt3 a, ViInt3 b)
	{
		long dot = (long)a.x * b.x + (long)a.y * b.y + (long)a.z * b.z;
		return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, dot));
	}

	public static long DotXZLong(ref ViInt3 a, ref ViInt3 b)
	{
		return (long)a.x * b.x + (long)a.z * b.z;
	}

	public static ViInt3 operator +(ViInt3 a, ViInt3 b) { return new ViInt3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static ViInt3 operator -(ViInt3 a, ViInt3 b) { return new ViInt3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static ViInt3 operator -(ViInt3 a) { return new ViInt3(-a.x, -a.y, -a.z); }
	public static ViInt3 operator *(ViInt3 a, int s) { return new ViInt3(a.x * s, a.y * s, a.z * s); }
	public static ViInt3 operator *(ViInt3 a, float s) { return new ViInt3((int)(a.x * s), (int)(a.y * s), (int)(a.z * s)); }
	public static ViInt3 operator /(ViInt3 a, int s) { return new ViInt3(a.x / s, a.y / s, a.z / s); }
	public static bool operator ==(ViInt3 a, ViInt3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
	public static bool operator !=(ViInt3 a, ViInt3 b) { return !(a == b); }

	/// <summary>
	/// To engine units: 1500 becomes 1.5.
	/// </summary>
	public static implicit operator ViVector3(ViInt3 v)
	{
		return new ViVector3(ViInt.Convert(v.x), ViInt.Convert(v.y), ViInt.Convert(v.z));
	}

	public static explicit operator ViInt3(ViVector3 v)
	{
		return new ViInt3(v);
	}

	public override bool Equals(object obj)
	{
		return obj is ViInt3 && this == (ViInt3)obj;
	}

	public override int GetHashCode()
	{
		return x ^ (y << 10) ^ (z << 20);
	}

	public override string ToString()
	{
		return "(" + x + ", " + y + ", " + z + ")";
	}
}
