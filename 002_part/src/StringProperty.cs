/// <summary>
/// Protocol record wrapping a string.
/// </summary>
public struct StringProperty
{
    public string Value;
}
