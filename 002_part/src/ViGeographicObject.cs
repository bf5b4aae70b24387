/// <summary>
/// An object with a position and a yaw on the ground. Yaw is in whole degrees, the engine's
/// convention: 0 faces +z, 90 faces +x. The angle helpers use an integer sine table, so the logic
/// gets the same directions on every machine.
/// </summary>
public class ViGeographicObject
{
	// sin(d) * 1000, rounded, for d = 0..90 degrees.
	private static readonly int[] SIN_TABLE = {
		0, 17, 35, 52, 70, 87, 105, 122, 139, 156, 174, 191, 208, 225, 242, 259, 276, 292, 309, 326,
		342, 358, 375, 391, 407, 423, 438, 454, 469, 485, 500, 515, 530, 545, 559, 574, 588, 602, 616, 629,
		643, 656, 669, 682, 695, 707, 719, 731, 743, 755, 766, 777, 788, 799, 809, 819, 829, 839, 848, 857,
		866, 875, 883, 891, 899, 906, 914, 921, 927, 934, 940, 946, 951, 956, 961, 966, 970, 974, 978, 982,
		985, 988, 990, 993, 995, 996, 998, 999, 999, 1000, 1000 };

	public virtual ViInt3 Position { get; set; }
	public virtual int Yaw { get; set; }

	/// <summary>
	/// Turns to face pos; standing on pos keeps the yaw.
	/// </summary>
	public void Aim(ViInt3 pos)
	{
		ViInt3 dir = pos - Position;
		if (dir.x == 0 && dir.z == 0)
		{
			return;
		}
		Yaw = AngleInt(dir);
	}

	/// <summary>
	/// sin(degree) * 1000.
	/// </summary>
	public static int Sin(int degree)
	{
		degree %= 360;
		if (degree < 0)
		{
			degree += 360;
		}
		if (degree <= 90) { return SIN_TABLE[degree]; }
		if (degree <= 180) { return SIN_TABLE[180 - degree]; }
		if (degree <= 270) { return -SIN_TABLE[degree - 180]; }
		return -SIN_TABLE[360 - degree];
	}

	/// <summary>
	/// cos(degree) * 1000.
	/// </summary>
	public static int Cos(int degree)
	{
		return Sin(degree + 90);
	}

	/// <summary>
	/// Yaw of a direction in degrees, in [-180, 180); a zero direction gives 0.
	/// </summary>
	public static int AngleInt(ViInt3 dir)
	{
		long ax = dir.x < 0 ? -(long)dir.x : dir.x;
		long az = dir.z < 0 ? -(long)dir.z : dir.z;
		if (ax == 0 && az == 0)
		{
			return 0;
		}
		// f(d) = ax*cos(d) - az*sin(d) falls from ax to -az over 0..90: find where it crosses 0.
		int inf = 0;
		int sup = 90;
		while (inf < sup)
		{
			int mid = (inf + sup) / 2;
			if (ax * SIN_TABLE[90 - mid] - az * SIN_TABLE[mid] > 0)
			{
				inf = mid + 1;
			}
			else
			{
				sup = mid;
			}
		}
		int angle = inf;
		if (angle > 0)
		{
			long before = ax * SIN_TABLE[91 - angle] - az * SIN_TABLE[angle - 1];
			long after = az * SIN_TABLE[angle] - ax * SIN_TABLE[90 - angle];
			if (before < after)
			{
				angle -= 1;
			}
		}
		if (dir.z < 0)
		{
			angle = 180 - angle;
		}
		if (dir.x < 0)
		{
			angle = -angle;
		}
		ViAngle.Normalize(ref angle);
		return angle;
	}

	public static int AngleInt(ViInt3 from, ViInt3 to)
	{
		return AngleInt(to - from);
	}

	/// <summary>
	/// The unit direction (length 1000) of a yaw: 0 gives (0, 0, 1000), 90 gives (1000, 0, 0).
	/// </summary>
	public static void RotateY(long angle, out ViInt3 dir)
	{
		dir = new ViInt3(Sin((int)(angle % 360)), 0, Cos((int)(angle % 360)));
	}

	/// <summary>
	/// The ref form of the above: callers pass a fresh or reused vector (Spell_Static_func,
	/// EntityTraces) and read back the unit direction of angle.
	/// </summary>
	public static void RotateY(int angle, ref ViInt3 dir)
	{
		RotateY(angle, out dir);
	}
}
