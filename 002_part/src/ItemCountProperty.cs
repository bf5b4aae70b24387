/// <summary>
/// Protocol record; ItemCountPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ItemCountProperty
{
    public uint Item;
    public int Count;
}
