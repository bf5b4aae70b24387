/// <summary>
/// Protocol record wrapping a ulong.
/// </summary>
public struct UInt64Property
{
    public ulong Value;
}
