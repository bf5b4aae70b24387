/// <summary>
/// Protocol record; UInt32Int16PropertySerializer writes and reads its fields in this order.
/// </summary>
public struct UInt32Int16Property
{
    public ulong UInt64Value;
    public int Int32Value;
}
