using System.Collections.Generic;

/// <summary>
/// The rows of config table T, by ID and in file order. Load reads a table in the form
/// ViSealedData describes.
/// </summary>
public static class ViSealedDB<T> where T : ViSealedData, new()
{
	private static Dictionary<int, T> _datas = new Dictionary<int, T>();
	private static List<T> _array = new List<T>();
	private static bool _isLoaded;

	public static Dictionary<int, T> Datas
	{
		get { return _datas; }
	}

	public static List<T> Array
	{
		get { return _array; }
	}

	public static bool IsLoaded
	{
		get { return _isLoaded; }
	}

	/// <summary>
	/// The row with this ID, or null.
	/// </summary>
	public static T Data(int ID)
	{
		T data;
		_datas.TryGetValue(ID, out data);
		return data;
	}

	public static T Data(uint ID)
	{
		return Data((int)ID);
	}

	/// <summary>
	/// The row with this ID, or null with a warning (none for ID 0, which means no row).
	/// </summary>
	public static T GetData(int ID)
	{
		return GetData(ID, true);
	}

	public static T GetData(uint ID)
	{
		return GetData((int)ID, true);
	}

	public static T GetData(int ID, bool warning)
	{
		T data = Data(ID);
		if (data == null && warning && ID != 0)
		{
			ViDebuger.Warning("ViSealedDB<" + typeof(T).Name + ">: no row " + ID);
		}
		return data;
	}

	/// <summary>
	/// Reads the table from IS; without append the rows loaded before are dropped first. A row
	/// with an ID already present replaces it.
	/// </summary>
	public static void Load(ViIStream IS, bool append)
	{
		if (!append)
		{
			_datas.Clear();
			_array.Clear();
		}
		int count;
		if (!IS.Read(out count) || count < 0)
		{
			ViDebuger.Warning("ViSealedDB<" + typeof(T).Name + ">: bad row count");
			return;
		}
		List<T> loaded = new List<T>();
		for (int i = 0; i < count; ++i)
		{
			T data = new T();
			if (!ViSealedData.ReadFields(data, IS))
			{
				ViDebuger.Warning("ViSealedDB<" + typeof(T).Name + ">: row " + i + " is cut short");
				break;
			}
			T old;
			if (_datas.TryGetValue(data.ID, out old))
			{
				_array.Remove(old);
			}
			_datas[data.ID] = data;
			_array.Add(data);
			loaded.Add(data);
		}
		foreach (T data in loaded)
		{
			data.Format();
		}
		_isLoaded = true;
	}
}
