/// <summary>
/// Protocol record; HTTPDepositPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct HTTPDepositProperty
{
    public string Account;
    public short Server;
    public long Time1970;
    public long Money;
    public long Value;
}
