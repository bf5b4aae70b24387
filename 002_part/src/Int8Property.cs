/// <summary>
/// Protocol record wrapping a sbyte.
/// </summary>
public struct Int8Property
{
    public sbyte Value;
}
