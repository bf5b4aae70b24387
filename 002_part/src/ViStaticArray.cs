/// <summary>
/// A fixed-size array field of a config table; its length is set where the field is declared and
/// the table file holds exactly that many elements. Class elements with a parameterless
/// constructor are created at once, so the slots can be used before anything is read into them.
/// </summary>
public class ViStaticArray<T>
{
	private static readonly bool CREATE = typeof(T).IsClass && !typeof(T).IsAbstract && typeof(T).GetConstructor(System.Type.EmptyTypes) != null;

	private T[] _array;

	public ViStaticArray(uint length)
		: this((int)length)
	{
	}

	public ViStaticArray(int length)
	{
		_array = new T[length];
		if (CREATE)
		{
			for (int i = 0; i < length; ++i)
			{
				_array[i] = System.Activator.CreateInstance<T>();
			}
		}
	}

	public int Length
	{
		get { return _array.Length; }
	}

	public T[] Array
	{
		get { return _array; }
	}

	public T this[int index]
	{
		get { return _array[index]; }
		set { _array[index] = value; }
	}
}
