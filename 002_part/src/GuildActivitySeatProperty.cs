/// <summary>
/// Protocol record; GuildActivitySeatPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildActivitySeatProperty
{
    public uint Activity;
    public long Time1970;
}
