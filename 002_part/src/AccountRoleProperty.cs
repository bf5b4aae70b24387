/// <summary>
/// Protocol record; AccountRolePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct AccountRoleProperty
{
    public PlayerIdentificationProperty Identification;
    public byte Occupation;
    public byte Gender;
    public byte Hair;
    public byte Face;
    public float BodyScale;
    public short Level;
    public int FightPower;
    public long EndTime;
}
