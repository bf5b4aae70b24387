/// <summary>
/// Protocol record; MessagePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct MessageProperty
{
    public long Time1970;
    public string Content;
}
