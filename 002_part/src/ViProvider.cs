/// <summary>
/// Source of a value that may change, read through Value.
/// </summary>
public abstract class ViProvider<T>
{
	public abstract T Value { get; }
}
