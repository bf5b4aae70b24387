/// <summary>
/// Protocol record; StatisticsValuePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct StatisticsValueProperty
{
    public long Count;
    public long Sum;
}
