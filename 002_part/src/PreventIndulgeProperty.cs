/// <summary>
/// Protocol record; PreventIndulgePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct PreventIndulgeProperty
{
    public string Name;
    public uint Year;
    public byte Mouth;
    public byte Day;
    public long StartTime;
}
