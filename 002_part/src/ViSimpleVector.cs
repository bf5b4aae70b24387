using System.Collections.Generic;

/// <summary>
/// Vector of elements made by Resize; Get returns null past the end.
/// </summary>
public class ViSimpleVector<T> where T : class, new()
{
	private List<T> _list = new List<T>();

	public uint Size
	{
		get
		{
			return (uint)_list.Count;
		}
	}

	public T Get(uint index)
	{
		return index < _list.Count ? _list[(int)index] : null;
	}

	public void Resize(uint size)
	{
		while (_list.Count > size)
		{
			_list.RemoveAt(_list.Count - 1);
		}
		while (_list.Count < size)
		{
			_list.Add(new T());
		}
	}

	public void Clear()
	{
		_list.Clear();
	}
}
