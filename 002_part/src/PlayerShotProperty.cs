/// <summary>
/// Protocol record; PlayerShotPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct PlayerShotProperty
{
    public string Name;
    public string NameAlias;
    public byte Occupation;
    public byte Gender;
    public byte Faction;
    public string Guild;
    public short Level;
    public uint FightPower;
    public byte State;
}
