/// <summary>
/// Protocol record; SpaceMatchPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct SpaceMatchProperty
{
    public PlayerIdentificationProperty Identification;
    public ulong PartyID;
    public short Level;
    public int FightPower;
}
