/*
 * Describes a shop entry for a hero or skin: it reads the market record's tag, item type, name,
 * icon and pay options, and works out an ownership state from whether the player has the hero and,
 * for skins, the skin. IsEnoughMoney finds the discounted price for one pay type, compares it with
 * the player's balance in that currency and posts a shortage message when it falls short.
 */
using System;

public class UIBuyItemStruct : UIBaseHeroStruct
{
    public ItemTagType TagType;          // 标签种类
    public ItemType Type;                // 种类
    public HeroSkinState State;          // 状态
    public ItemPayStruct[] Pays;

    public UIBuyItemStruct(ref ItemMarketStruct info, ref AvatarStruct hero) : base(ref hero)
    {
        TagType = (ItemTagType)info.TagType.Value;
        ItemStruct item = info.Item.Item.Data;
        Icon = item.Icon;
        Name = info.Name;
        Type = (ItemType)item.Type.Value;
        // Both ownership checks use the market entry's ID, passed to HasHero and, for skins,
        // HasSkin.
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
                // A skin counts as owned only together with its hero; without the hero it is shown
                // as UnOwnHero whatever the skin check says.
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
        Pays = info.Pay.Array;
    }
    public override bool IsOwn()
    {
        // Also true when State holds the enum's zero value.
        if (State == HeroSkinState.OwnSkin || State == 0)
        {
            return true;
        }
        return false;
    }
    public bool IsEnoughMoney(ItemPayType type)
    {
        int price = 0;
        bool valid = false;
        for (int i = 0; i < Pays.Length; ++i)
        {
            if ((int)Pays[i].Type == (int)type)
            {
                // Price is the value less the discount percent, truncated: value 99 at 15 percent
                // gives 84.15, stored as 84.
                price = (int)(Pays[i].Value * (1f - (Pays[i].DiscountPerc / 100f)));
                valid = true;
                break;
            }
        }
        // A pay type the entry does not offer returns false with no message.
        if (valid == false)
        {
            return false;
        }
        bool result = false;
        // Pay types outside the three cases leave result false and post this default message.
        EntityMessage msg = EntityMessage.JINZI_UNENOUGH;
        switch (type)
        {
            case ItemPayType.JINBI:
                result = Player.Instance.Property.JinBi >= price;
                msg = EntityMessage.JINZI_UNENOUGH;
                break;
            case ItemPayType.ZUANSHI:
                result = Player.Instance.Property.ZuanShi >= price;
                msg = EntityMessage.ZUANSHI_UNENOUGH;
                break;
            case ItemPayType.DIANQUAN:
                result = Player.Instance.Property.DianQuan >= price;
                msg = EntityMessage.DIANQUAN_UNENOUGH;
                break;
        }
        if (result == false)
        {
            EntityMessager.Message(msg, true);
        }
        return result;
    }
    public override bool IsSkin()
    {
        return Type == ItemType.SKIN;
    }
}
