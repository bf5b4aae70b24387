/// <summary>
/// Protocol record; PVPMatchPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct PVPMatchProperty
{
    public uint Space;
    public int Size;
    public int PlayerCount;
}
