/// <summary>
/// Protocol record; MoneyPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct MoneyProperty
{
    public byte Type;
    public int Money;
}
