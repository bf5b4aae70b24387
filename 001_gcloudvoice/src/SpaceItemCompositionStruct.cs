/// <summary>
/// Item recipe within a space: a destination item, a cost, and up to five extra items, each of
/// which is empty when its key or its count is zero.
/// </summary>
public class SpaceItemCompositionStruct : ViSealedData
{
    public ViForeignKey<SpaceStruct> Space;

    public ViForeignKey<SpaceItemStruct> DestItem;
    public int CompositionCost;

    public struct AdditionItemStruct
    {
        public ViForeignKey<SpaceItemStruct> Item;
        public int Count;

        public bool IsEmpty()
        {
            return Item.Value == 0 || Count == 0;
        }
    }

    public ViStaticArray<AdditionItemStruct> AdditionItems = new ViStaticArray<AdditionItemStruct>(5);
}
