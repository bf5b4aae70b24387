/// <summary>
/// Value returns the stored value, which stays the default of T until the constructor or SetValue
/// sets it.
/// </summary>
public class ViSimpleProvider<T> : ViProvider<T>
{
	private T _value;

	public ViSimpleProvider()
	{
	}

	public ViSimpleProvider(T value)
	{
		_value = value;
	}

	public override T Value
	{
		get
		{
			return _value;
		}
	}

	public void SetValue(T value)
	{
		_value = value;
	}
}
