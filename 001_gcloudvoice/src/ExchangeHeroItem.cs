/*
 * Shows one fragment exchange entry for a hero or skin. Init copies the id, type, icon, name and
 * cost from a UIExchangeStruct. It then chooses the description and whether the exchange button is
 * enabled from the owned state and item type.
 */
using UnityEngine;

/// <summary>
/// 碎片兑换条目
/// </summary>
public class ExchangeHeroItem : UIBaseItem {
    public uint ItemId;
    public UISprite SpriteHeroIcon;
    public UILabel NameLabel;
    public UIButton ButtonExchange;
    public UILabel CostLabel;
    public UILabel DescLabel;
    public ItemType Type = ItemType.HERO;

    public void Init(ref UIExchangeStruct info) {
        // The struct's id is cast to uint to fill ItemId.
        ItemId = (uint)info.ItemId;
        Type = info.Type;
        SpriteHeroIcon.spriteName = info.Icon;
        NameLabel.text = info.Name;
        CostLabel.text = info.Cost.ToString();

        string desc = string.Empty;
        bool isCanExchange = false;
        // Exchange is allowed for a hero not owned, for a skin whose hero is owned, and for a skin
        // not owned. Owned items, and skins without their hero, show a reason. Other combinations
        // leave the text empty and the button disabled.
        switch (info.State) {
        case HeroSkinState.OwnHero:
            if (info.Type == ItemType.HERO) {
                desc = (string)GameString.FOMAT_AlreadyHasItem;
            } else if (info.Type == ItemType.SKIN) {
                desc = (string)GameString.FOMAT_FragmentExchange;
                isCanExchange = true;
            }
            break;
        case HeroSkinState.UnOwnHero:
            if (info.Type == ItemType.HERO) {
                desc = (string)GameString.FOMAT_FragmentExchange;
                isCanExchange = true;
            } else if (info.Type == ItemType.SKIN) {
                desc = (string)GameString.FOMAT_NeedFirstGetHero;
            }
            break;
        case HeroSkinState.OwnSkin:
            if (info.Type == ItemType.SKIN) {
                desc = (string)GameString.FOMAT_AlreadyHasItem;
            }
            break;
        case HeroSkinState.UnOwnSkin:
            if (info.Type == ItemType.SKIN) {
                desc = (string)GameString.FOMAT_FragmentExchange;
                isCanExchange = true;
            }
            break;
        }

        ButtonExchange.isEnabled = isCanExchange;
        DescLabel.text = desc;
    }
}
