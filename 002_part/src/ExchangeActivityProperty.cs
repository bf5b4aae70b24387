/// <summary>
/// Protocol record; ExchangeActivityPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ExchangeActivityProperty
{
    public ExchangeCountArrayProperty CountList;
}
