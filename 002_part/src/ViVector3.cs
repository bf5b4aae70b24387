/*
 * A mutable float 3-vector value type with arithmetic operators, exact component equality, a
 * length and in-place normalization. Because it is a struct, it is copied on assignment, so Init
 * and Normalize change only the copy they are called on.
 */
using System;

/// <summary>
/// Float 3-vector for the visual side, in engine units (y is up).
/// </summary>
public struct ViVector3
{
	public static readonly ViVector3 ZERO = new ViVector3(0, 0, 0);
	public static readonly ViVector3 UNIT_Z = new ViVector3(0, 0, 1);

	public float x;
	public float y;
	public float z;

	public ViVector3(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public void Init(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public float Length
	{
		get { return (float)Math.Sqrt(x * x + y * y + z * z); }
	}

	/// <summary>
	/// Scales to length 1; a zero vector stays zero.
	/// </summary>
	public void Normalize()
	{
		float len = Length;
		// The len > 0 test keeps a zero vector from being divided by zero into NaN components.
		if (len > 0)
		{
			x /= len;
			y /= len;
			z /= len;
		}
	}

	public static ViVector3 operator +(ViVector3 a, ViVector3 b) { return new ViVector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static ViVector3 operator -(ViVector3 a, ViVector3 b) { return new ViVector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static ViVector3 operator -(ViVector3 a) { return new ViVector3(-a.x, -a.y, -a.z); }
	public static ViVector3 operator *(ViVector3 a, float s) { return new ViVector3(a.x * s, a.y * s, a.z * s); }
	public static ViVector3 operator *(float s, ViVector3 a) { return new ViVector3(a.x * s, a.y * s, a.z * s); }
	public static ViVector3 operator /(ViVector3 a, float s) { return new ViVector3(a.x / s, a.y / s, a.z / s); }

	/// <summary>
	/// The comparison is exact float equality with no tolerance, and a NaN component makes a vector
	/// unequal to itself.
	/// </summary>
	public static bool operator ==(ViVector3 a, ViVector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
	public static bool operator !=(ViVector3 a, ViVector3 b) { return !(a == b); }

	public override bool Equals(object obj)
	{
		return obj is ViVector3 && this == (ViVector3)obj;
	}

	public override int GetHashCode()
	{
		// Shifting y and z makes the hash depend on which component holds which value, so (1, 2,
		// 0) and (2, 1, 0) need not hash alike, as a plain XOR of all three would make them.
		return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
	}

	public override string ToString()
	{
		return "(" + x + ", " + y + ", " + z + ")";
	}
}
