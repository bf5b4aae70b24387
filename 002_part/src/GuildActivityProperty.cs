/// <summary>
/// Protocol record; GuildActivityPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildActivityProperty
{
    public ulong Leader;
    public byte State;
    public long StartTime1970;
    public short Count;
}
