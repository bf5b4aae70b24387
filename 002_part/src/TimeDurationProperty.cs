/// <summary>
/// Protocol record; TimeDurationPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct TimeDurationProperty
{
    public long StartTime;
    public long EndTime;
}
