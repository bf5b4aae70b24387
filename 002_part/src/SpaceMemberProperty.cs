/// <summary>
/// Protocol record; SpaceMemberPropertySerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct SpaceMemberProperty
{
    public PlayerIdentificationProperty Identification;
    public ulong CellPlayerID;
    public ulong PartyID;
    public ulong HeroID;
    public byte ClientState;
    public sbyte LoadProgress100;
    public byte ClientSpaceCompleted;
    public short Level;
    public int FightPower;
}
