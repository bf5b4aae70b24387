/// <summary>
/// Protocol record; ActivityPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ActivityProperty
{
    public byte State;
    public long StartTime;
    public long EndTime;
    public ActivityContentArrayProperty ContentValues;
}
