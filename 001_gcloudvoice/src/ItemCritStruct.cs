/// <summary>
/// Guaranteed item given by a crit probability, the item key and a count.
/// </summary>
public class ItemCritStruct
{
    public int CritProbability;
    public ViForeignKey<ItemStruct> Item;
    public int Count;
}
