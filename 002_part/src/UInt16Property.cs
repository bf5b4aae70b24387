/// <summary>
/// Protocol record wrapping a ushort.
/// </summary>
public struct UInt16Property
{
    public ushort Value;
}
