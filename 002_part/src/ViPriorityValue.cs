using System.Collections.Generic;

/// <summary>
/// Value set by several owners, each under its name with a weight: Value is the value of the
/// heaviest entry (the later one on equal weight), or the default when none is left.
/// </summary>
public class ViPriorityValue<T>
{
	private struct Entry
	{
		public string Name;
		public int Weight;
		public T Value;
	}

	private T _default;
	private List<Entry> _entries = new List<Entry>();

	public ViPriorityValue(T defaultValue)
	{
		_default = defaultValue;
	}

	public T Value
	{
		get
		{
			if (_entries.Count == 0)
			{
				return _default;
			}
			Entry top = _entries[0];
			for (int i = 1; i < _entries.Count; ++i)
			{
				if (_entries[i].Weight >= top.Weight)
				{
					top = _entries[i];
				}
			}
			return top.Value;
		}
	}

	public void Add(string name, int weight, T value)
	{
		Del(name);
		Entry entry;
		entry.Name = name;
		entry.Weight = weight;
		entry.Value = value;
		_entries.Add(entry);
	}

	public void Del(string name)
	{
		_entries.RemoveAll(e => e.Name == name);
	}
}
