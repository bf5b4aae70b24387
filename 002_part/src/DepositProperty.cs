/// <summary>
/// Protocol record; DepositPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct DepositProperty
{
    public long OrderNo;
    public long CreateTime1970;
    public long ExecTime1970;
    public long Money;
    public long Value;
}
