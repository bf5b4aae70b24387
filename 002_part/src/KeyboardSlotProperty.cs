/// <summary>
/// Protocol record; KeyboardSlotPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct KeyboardSlotProperty
{
    public uint Key;
    public ushort Value0;
    public ushort Value1;
}
