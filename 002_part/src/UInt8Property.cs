/// <summary>
/// Protocol record wrapping a byte.
/// </summary>
public struct UInt8Property
{
    public byte Value;
}
