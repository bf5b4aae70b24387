/// <summary>
/// Protocol record; SkinPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct SkinProperty
{
    public byte State;
    public long EndTime;
}
