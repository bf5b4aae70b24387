/// <summary>
/// Protocol record; GuildBasePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildBaseProperty
{
    public ulong ID;
    public string Name;
    public byte Faction;
    public PlayerIdentificationProperty Leader;
    public short Level;
    public short MemberCount;
}
