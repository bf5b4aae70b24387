/// <summary>
/// Weighted item units and the item group that holds up to six of them. A group also has a receive
/// type, a count, a total weight and the accumulated weight of its last unit.
/// </summary>
public class ItemUnitStruct
{
    public int Weight;											// 权重
    public ViForeignKey<ItemStruct> Item;						// 物品
    public int MinCount;										// 物品数量下限
    public int MaxCount;										// 物品数量上限
}

// 包含多个物品：一个物品群体
public class ItemGroupStruct
{
    private static readonly uint ITEM_COUNT_MAX = 6;			// 物品数量上限

    public ViEnum32<ItemReceiveType> ReceiveType;				// 领取类型

    public int Count;											// 物品数量
    public int Weight;											// 权重（所有物品权重）
    public int AccumulateWeight;								// 权重累加（末尾物品的累加权重）
    public ViStaticArray<ItemUnitStruct> ItemList = new ViStaticArray<ItemUnitStruct>(ITEM_COUNT_MAX); // 物品列表
}
