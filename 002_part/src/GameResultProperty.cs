/// <summary>
/// Protocol record; GameResultPropertySerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct GameResultProperty
{
    public uint Space;
    public byte Mode;
    public byte FactionCount;
    public byte FactionMemberCount;
    public byte Win;
    public long Time;
    public byte Leader;
    public PlayerGameResultMemberArrayProperty Array;
}
