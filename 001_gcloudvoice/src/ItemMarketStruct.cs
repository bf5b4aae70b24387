// 商品表
public class ItemMarketStruct : ViSealedData
{
    /// <summary>
    /// Purchase requirements: player level, owning a hero, having passed a quest and being inside
    /// an activity period.
    /// </summary>
    public struct RequestStruct        // 条件包含：【玩家等级】、【英雄（床位）】、【关卡（模式）解锁】、【活动时间范围】
    {
        public int Level;								// 玩家等级
        public ViForeignKey<ItemStruct> Hero;			// 有该英雄
        public ViForeignKey<QuestStruct> Quest;			// 通过该关卡
        public ViForeignKey<ActivityStruct> Activity;	// 活动期间中
    }
    public ViEnum32<ItemTagType> TagType;				// 上架类别

    /// <summary>
    /// Item and Request are value fields, while Pay is created as a fixed array.
    /// </summary>
    public ItemCountStruct Item;						// 卖的物品

    public RequestStruct Request;						// 购买条件

    public ViEnum32<ItemTakeType> TakeType;				// 案例为释放技能然后获取“物品”
    public int DiscountTime;							// 限时折扣
    public int MaxCount;								// 货架上限

    /// <summary>
    /// Fixed capacity of Pay, so a listing offers at most two currency options.
    /// </summary>
    private static readonly uint PAY_COUNT_MAX = 2;		// 可选货币上限

    public ViStaticArray<ItemPayStruct> Pay = new ViStaticArray<ItemPayStruct>(PAY_COUNT_MAX);			// 可选货币 
}
