/// <summary>
/// A count of one item in a config table (rewards, prices, exchanges).
/// </summary>
public struct ItemCountStruct
{
    public ViForeignKey<ItemStruct> Item;
    public int Count;
}
