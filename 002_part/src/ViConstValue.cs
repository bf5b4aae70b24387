using System;
using System.Globalization;

/// <summary>
/// Named config constant: the value loaded under its name by ViConstValueReader, else the
/// default it was made with.
/// </summary>
public class ViConstValue<T>
{
	private string _name;
	private T _value;
	private int _version;

	public ViConstValue(string name, T defaultValue)
	{
		_name = name;
		_value = defaultValue;
	}

	public T Value
	{
		get
		{
			if (_version != ViConstValueReader.Version)
			{
				_version = ViConstValueReader.Version;
				string text;
				if (ViConstValueReader.TryGet(_name, out text))
				{
					_value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
				}
			}
			return _value;
		}
	}

	public static implicit operator T(ViConstValue<T> value)
	{
		return value.Value;
	}
}
