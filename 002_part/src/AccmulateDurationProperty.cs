/// <summary>
/// Protocol record; AccmulateDurationPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct AccmulateDurationProperty
{
    public long StartTime;
    public long Duration;
}
