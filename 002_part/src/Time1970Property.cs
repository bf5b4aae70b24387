/// <summary>
/// Protocol record wrapping a time in milliseconds since 1970.
/// </summary>
public struct Time1970Property
{
    public long Value;
}
