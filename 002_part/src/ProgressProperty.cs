/// <summary>
/// Protocol record; ProgressPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ProgressProperty
{
    public long StartTime;
    public long EndTime;
}
