// 因解锁、赠送等原因需要换算成钻石的物品表
// 皮肤表
public class SkinExchangeStruct : ViSealedData
{
    /// <summary>
    /// Points at the item row that is exchanged for this skin.
    /// </summary>
    public ViForeignKey<ItemStruct> Skin;								// 兑换道具
}
