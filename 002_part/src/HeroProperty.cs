/// <summary>
/// Protocol record; HeroPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct HeroProperty
{
    public long EndTime;
    public byte UseSkin;
    public uint Proficient;
    public uint FightPower;
    public SkinArrayProperty SkinList;
}
