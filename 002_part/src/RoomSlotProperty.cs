/// <summary>
/// Protocol record; RoomSlotPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct RoomSlotProperty
{
    public ushort Pos;
    public uint PlayerID;
    public string Name;
    public ushort Icon;
}
