/// <summary>
/// Protocol record; PartySpaceMatchPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct PartySpaceMatchProperty
{
    public int AverageScore;
    public uint Space;
    public long StartTime;
    public short Progress;
}
