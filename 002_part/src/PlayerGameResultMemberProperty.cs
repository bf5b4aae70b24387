/// <summary>
/// Protocol record; PlayerGameResultMemberPropertySerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct PlayerGameResultMemberProperty
{
    public string Name;
    public uint Hero;
    public byte Level;
    public byte KillCount;
    public byte DeadCount;
    public byte AssistCount;
    public uint Money;
    public uint Dmg;
    public uint HeroDmg;
    public uint HeroDmged;
    public PlayerSpaceItemArrayProperty ItemList;
}
