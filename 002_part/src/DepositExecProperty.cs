/// <summary>
/// Protocol record; DepositExecPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct DepositExecProperty
{
    public long Time1970;
    public long Value;
}
