/// <summary>
/// Protocol record; GuildMatchPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildMatchProperty
{
    public uint Activity;
    public long StartTime1970;
}
