/// <summary>
/// Protocol record; MoneyModRecordPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct MoneyModRecordProperty
{
    public uint Type;
    public long FromMoney;
    public long ToMoney;
    public long Time1970;
}
