/// <summary>
/// The element form of a foreign key, used in fixed-size arrays of config tables: the ID of a row
/// of table T (0 means none).
/// </summary>
public struct ViForeignKeyStruct<T> where T : ViSealedData, new()
{
	private static readonly T EMPTY = new T();

	public int Value;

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
		get { T data = PData; return data != null ? data : EMPTY; }
	}

	public static implicit operator T(ViForeignKeyStruct<T> key)
	{
		return key.PData;
	}

	public static explicit operator int(ViForeignKeyStruct<T> key)
	{
		return key.Value;
	}
}
