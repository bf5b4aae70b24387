/*
 * Describes an exchange entry built from an item record: ID, type, icon, name, the number of chips
 * it costs, and an ownership state from the player's hero and skin checks on that ID. Heroes are
 * owned or unowned; skins are OwnSkin only when hero and skin are both owned, UnOwnSkin with only
 * the hero, and UnOwnHero otherwise, as is any other item type.
 */
using System;

/// <summary>
/// 配置兑换数据
/// </summary>
public class UIExchangeStruct
{
    public int ItemId;              // id
    public ItemType Type;           // 种类
    public HeroSkinState State;     // 状态
    public string Icon;             // 图标
    public string Name;             // 名字
    public int Cost;                // 花费碎片数量

    public UIExchangeStruct(ref ItemStruct info)
    {
        ItemId = info.ID;
        Type = (ItemType)info.Type.Value;
        Icon = info.Icon;
        Name = info.Name;
        // The item's own ID is passed to HasHero, so hero and skin records are matched by their
        // item ID.
        bool hasHero = Player.Instance.HasHero((uint)info.ID);
        switch (Type)
        {
            case ItemType.HERO:
                if (hasHero)
                {
                    State = HeroSkinState.OwnHero;
                }
                else
                {
                    State = HeroSkinState.UnOwnHero;
                }
                break;
            case ItemType.SKIN:
                bool hasSkin = Player.Instance.HasSkin((uint)info.ID);
                if (hasHero && hasSkin)
                {
                    State = HeroSkinState.OwnSkin;
                }
                else if (hasHero && !hasSkin)
                {
                    State = HeroSkinState.UnOwnSkin;
                }
                else
                {
                    State = HeroSkinState.UnOwnHero;
                }
                break;
            default:
                State = HeroSkinState.UnOwnHero;
                break;
        }
        Cost = info.GetChipCount();
    }
}
