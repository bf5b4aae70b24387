/// <summary>
/// A config field referring to a row of table T by its ID (0 means none).
/// </summary>
public struct ViForeignKey<T> where T : ViSealedData, new()
{
	private static readonly T EMPTY = new T();

	public int Value;

	public ViForeignKey(int value)
	{
		Value = value;
	}

	/// <summary>
	/// The row, or null when the ID is 0 or not in the table.
	/// </summary>
	public T PData
	{
		get { return ViSealedDB<T>.Data(Value); }
	}

	/// <summary>
	/// The row, or an empty row when there is none.
	/// </summary>
	public T Data
	{
		get { return GetData(EMPTY); }
	}

	public T GetData(T defaultData)
	{
		T data = PData;
		return data != null ? data : defaultData;
	}

	public void Set(int value)
	{
		Value = value;
	}

	public static implicit operator T(ViForeignKey<T> key)
	{
		return key.PData;
	}

	public static explicit operator int(ViForeignKey<T> key)
	{
		return key.Value;
	}

	public static explicit operator uint(ViForeignKey<T> key)
	{
		return (uint)key.Value;
	}

	public static bool operator ==(ViForeignKey<T> key, int value) { return key.Value == value; }
	public static bool operator !=(ViForeignKey<T> key, int value) { return key.Value != value; }

	public override bool Equals(object obj)
	{
		return obj is ViForeignKey<T> && ((ViForeignKey<T>)obj).Value == Value;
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
