/// <summary>
/// A config field holding a bit mask over the values of TEnum.
/// </summary>
public struct ViMask32<TEnum>
{
	public int Value;

	public ViMask32(int value)
	{
		Value = value;
	}

	public bool HasAny(int mask)
	{
		return (Value & mask) != 0;
	}

	public static implicit operator int(ViMask32<TEnum> mask)
	{
		return mask.Value;
	}

	public override string ToString()
	{
		return Value.ToString();
	}
}

/// <summary>
/// Bit-mask helpers on 32-bit masks; Mask(i) is the bit of index i.
/// </summary>
public static class ViMask32
{
	public static int Mask(int idx)
	{
		return 1 << idx;
	}

	public static bool HasAny(int value, int mask)
	{
		return (value & mask) != 0;
	}

	public static bool HasAll(int value, int mask)
	{
		return (value & mask) == mask;
	}

	public static bool HasAny(uint value, uint mask)
	{
		return (value & mask) != 0;
	}

	public static bool HasAll(uint value, uint mask)
	{
		return (value & mask) == mask;
	}

	public static void Add(ref int value, int mask)
	{
		value |= mask;
	}

	public static void Del(ref int value, int mask)
	{
		value &= ~mask;
	}
}
