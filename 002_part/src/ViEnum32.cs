/// <summary>
/// A config field holding a value of TEnum, stored as an int.
/// </summary>
public struct ViEnum32<TEnum>
{
	public int Value;

	public ViEnum32(int value)
	{
		Value = value;
	}

	public static implicit operator ViEnum32<TEnum>(int value)
	{
		return new ViEnum32<TEnum>(value);
	}

	public static implicit operator int(ViEnum32<TEnum> value)
	{
		return value.Value;
	}

	public static bool operator ==(ViEnum32<TEnum> a, int b) { return a.Value == b; }
	public static bool operator !=(ViEnum32<TEnum> a, int b) { return a.Value != b; }
	public static bool operator ==(ViEnum32<TEnum> a, TEnum b) { return a.Value == System.Convert.ToInt32(b); }
	public static bool operator !=(ViEnum32<TEnum> a, TEnum b) { return a.Value != System.Convert.ToInt32(b); }

	/// <summary>
	/// The value as a boxed TEnum, so it can be cast on to TEnum or an enum of the same values.
	/// </summary>
	public static explicit operator System.Enum(ViEnum32<TEnum> value)
	{
		return (System.Enum)System.Enum.ToObject(typeof(TEnum), value.Value);
	}

	public override bool Equals(object obj)
	{
		return obj is ViEnum32<TEnum> && ((ViEnum32<TEnum>)obj).Value == Value;
	}

	public override int GetHashCode()
	{
		return Value;
	}

	public override string ToString()
	{
		return Value.ToString();
	}
}
