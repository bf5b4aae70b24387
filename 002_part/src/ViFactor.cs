/// <summary>
/// Fixed-point fraction nom/den for the lockstep logic (rates, percentages, radians). Products and
/// comparisons are done in integers, so they give the same answer on every machine.
/// </summary>
public struct ViFactor
{
	public static readonly ViFactor zero = new ViFactor(0, 1);
	public static readonly ViFactor tenth = new ViFactor(1, 10);
	public static readonly ViFactor dimi = new ViFactor(1, 10000);
	public static readonly ViFactor pi = new ViFactor(3142, 1000);
	public static readonly ViFactor twoPi = new ViFactor(6283, 1000);
	public static readonly ViFactor threePi = new ViFactor(9425, 1000);

	public long nom;
	public long den;

	public ViFactor(long nom, long den)
	{
		this.nom = nom;
		this.den = den;
	}

	/// <summary>
	/// Value truncated toward zero; a zero denominator gives 0.
	/// </summary>
	public int integer
	{
		get { return den == 0 ? 0 : (int)(nom / den); }
	}

	/// <summary>
	/// Value rounded half away from zero: 5/2 gives 3, -5/2 gives -3.
	/// </summary>
	public int roundInt
	{
		get
		{
			if (den == 0)
			{
				return 0;
			}
			long n = den < 0 ? -nom : nom;
			long d = den < 0 ? -den : den;
			return (int)(n >= 0 ? (2 * n + d) / (2 * d) : -((-2 * n + d) / (2 * d)));
		}
	}

	public float single
	{
		get { return den == 0 ? 0.0f : (float)nom / den; }
	}

	public ViFactor Inverse
	{
		get { return new ViFactor(den, nom); }
	}

	// Sign-aware comparison of a/b with c/d without division.
	private static int Compare(long an, long ad, long bn, long bd)
	{
		long left = an * bd;
		long right = bn * ad;
		if ((ad < 0) != (bd < 0))
		{
			long t = left; left = right; right = t;
		}
		return left < right ? -1 : (left > right ? 1 : 0);
	}

	public static ViFactor operator +(ViFactor a, ViFactor b)
	{
		if (a.den == b.den)
		{
			return new ViFactor(a.nom + b.nom, a.den);
		}
		return new ViFactor(a.nom * b.den + b.nom * a.den, a.den * b.den);
	}

	public static ViFactor operator -(ViFactor a, ViFactor b)
	{
		return a + (-b);
	}

	public static ViFactor operator -(ViFactor a)
	{
		return new ViFactor(-a.nom, a.den);
	}

	public static ViFactor operator *(ViFactor a, ViFactor b) { return new ViFactor(a.nom * b.nom, a.den * b.den); }
	public static ViFactor operator *(ViFactor a, long value) { return new ViFactor(a.nom * value, a.den); }

	/// <summary>
	/// An integer scaled by a factor stays an integer (truncated): 7 * 1/2 gives 3.
	/// </summary>
	public static int operator *(int value, ViFactor a) { return (a * value).integer; }

	public static bool operator <(ViFactor a, ViFactor b) { return Compare(a.nom, a.den, b.nom, b.den) < 0; }
	public static bool operator >(ViFactor a, ViFactor b) { return Compare(a.nom, a.den, b.nom, b.den) > 0; }
	public static bool operator <=(ViFactor a, ViFactor b) { return Compare(a.nom, a.den, b.nom, b.den) <= 0; }
	public static bool operator >=(ViFactor a, ViFactor b) { return Compare(a.nom, a.den, b.nom, b.den) >= 0; }
	public static bool operator ==(ViFactor a, ViFactor b) { return Compare(a.nom, a.den, b.nom, b.den) == 0; }
	public static bool operator !=(ViFactor a, ViFactor b) { return Compare(a.nom, a.den, b.nom, b.den) != 0; }
	public static bool operator <(ViFactor a, long b) { return Compare(a.nom, a.den, b, 1) < 0; }
	public static bool operator >(ViFactor a, long b) { return Compare(a.nom, a.den, b, 1) > 0; }

	public override bool Equals(object obj)
	{
		return obj is ViFactor && this == (ViFactor)obj;
	}

	public override int GetHashCode()
	{
		return single.GetHashCode();
	}

	public override string ToString()
	{
		return nom + "/" + den;
	}
}
