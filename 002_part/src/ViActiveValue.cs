/// <summary>
/// Value that may be unset: GetValue reports whether Set has been called since the last Clear.
/// </summary>
public class ViActiveValue<T>
{
	private T _value;
	private bool _active;

	public void Set(T value)
	{
		_value = value;
		_active = true;
	}

	public void Clear()
	{
		_value = default(T);
		_active = false;
	}

	public bool GetValue(out T value)
	{
		value = _value;
		return _active;
	}
}
