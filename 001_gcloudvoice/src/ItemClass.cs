/// <summary>
/// Bag category of an item (ItemStruct.Class, consumable or equipment); the values come from the
/// item table and the bag's category tabs are numbered after them.
/// </summary>
public enum ItemClass
{
}
