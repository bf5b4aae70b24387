/// <summary>
/// Protocol record; ItemPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ItemProperty
{
    public ulong ID;
    public uint Template;
    public int StackCount;
    public ushort Slot;
    public long CreateTime1970;
}
