/// <summary>
/// Protocol record; UInt64Int32PropertySerializer writes and reads its fields in this order.
/// </summary>
public struct UInt64Int32Property
{
    public ulong UInt64Value;
    public int Int32Value;
}
