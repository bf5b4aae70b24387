/// <summary>
/// Gift contents made of a guaranteed item plus up to four item groups, with a logic relation and
/// the last group's accumulated weight.
/// </summary>
public class GiftContentStruct
{
    private static readonly uint ITEM_GROUP_COUNT_MAX = 4;		// 物品群体数量上限

    public ViEnum32<LogicRelation> Relation;					// 随机逻辑：与、或

    public int Count;											// 物品群体数量
    public int AccumulateWeight;								// 权重累加（末尾群体的累加权重）

    public ItemCritStruct ItemCrit = new ItemCritStruct();  // 必出物品
    public ViStaticArray<ItemGroupStruct> ItemGroup = new ViStaticArray<ItemGroupStruct>(ITEM_GROUP_COUNT_MAX);
}
