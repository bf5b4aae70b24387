/// <summary>
/// Protocol record wrapping a uint.
/// </summary>
public struct UInt32Property
{
    public uint Value;
}
