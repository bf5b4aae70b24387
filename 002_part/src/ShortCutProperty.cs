/// <summary>
/// Protocol record; ShortCutPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ShortCutProperty
{
    public byte Type;
    public ulong Value;
}
