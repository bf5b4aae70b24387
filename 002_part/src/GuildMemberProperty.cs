/// <summary>
/// Protocol record; GuildMemberPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildMemberProperty
{
    public PlayerIdentificationProperty Identification;
    public byte Job;
    public short Level;
    public byte Segment;
    public int SeasonLiveness;
    public int WeekLiveness;
    public byte State;
    public long LastOnlineTime1970;
}
