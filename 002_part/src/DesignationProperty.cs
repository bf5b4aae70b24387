/// <summary>
/// Protocol record; DesignationPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct DesignationProperty
{
    public uint ID;
    public long EndTime;
}
