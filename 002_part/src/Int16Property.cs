/// <summary>
/// Protocol record wrapping a short.
/// </summary>
public struct Int16Property
{
    public short Value;
}
