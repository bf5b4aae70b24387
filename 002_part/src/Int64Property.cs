/// <summary>
/// Protocol record wrapping a long.
/// </summary>
public struct Int64Property
{
    public long Value;
}
