// 因解锁、赠送等原因需要换算成钻石的物品表
// 英雄表
public class HeroExchangeStruct : ViSealedData
{
    /// <summary>
    /// Points at the item row that is exchanged for this hero.
    /// </summary>
    public ViForeignKey<ItemStruct> Hero;								// 兑换道具
}
