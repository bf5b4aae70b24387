/*
 * Shows one shop entry for a hero or skin on top of the base hero item. Init lets the base class
 * draw the common parts. Only for UIBuyItemStruct data does it then set the tag label, choose the
 * purchase text and whether Buy is enabled from the owned state and item type, and fill the price
 * slots.
 */
using UnityEngine;

/// <summary>
/// 商城英雄/皮肤条目
/// </summary>
public class BuyHeroItemScript : UIBaseHeroItem {
    public HeroSkinState StateMask;
    public UILabel StateTip;
    public UILabel BuyDes;
    public UIButton ButtonBuy;
    public UIPayItemScript[] PayItems;

    public override void Init(UIBaseHeroStruct data) {
        base.Init(data);
        UIBuyItemStruct buyData = data as UIBuyItemStruct;
        // Other data types get only the base display; tag, buy state and prices keep whatever they
        // showed before.
        if (buyData == null) {
            return;
        }

        string tip = string.Empty;
        StateMask = buyData.State;
        switch (buyData.TagType) {
        case ItemTagType.NEW_PRODUCT:
            tip = (string)GameString.FOMAT_ItemNEW_PRODUCT;
            break;
        case ItemTagType.DISCOUNT:
            tip = (string)GameString.FOMAT_ItemDISCOUNT;
            break;
        case ItemTagType.SPECIAL_DISCOUNT:
            tip = (string)GameString.FOMAT_ItemSPECIAL_DISCOUNT;
            break;
        }
        // The tag label hides when the tag type matched none of the three cases.
        StateTip.gameObject.SetActive(!string.IsNullOrEmpty(tip));
        StateTip.text = tip;

        string desc = string.Empty;
        bool isCanBuy = false;
        // Buying is enabled for a hero not owned, for a skin whose hero is owned, and for a skin
        // not owned. An owned item, or a skin without its hero, shows a reason and disables Buy.
        // Any other combination leaves the text empty and Buy disabled.
        switch (buyData.State) {
        case HeroSkinState.OwnHero:
            if (buyData.Type == ItemType.HERO) {
                desc = (string)GameString.FOMAT_AlreadyHasItem;
            } else if (buyData.Type == ItemType.SKIN) {
                desc = (string)GameString.FOMAT_BuyItem;
                isCanBuy = true;
            }
            break;
        case HeroSkinState.UnOwnHero:
            if (buyData.Type == ItemType.HERO) {
                desc = (string)GameString.FOMAT_BuyItem;
                isCanBuy = true;
            } else if (buyData.Type == ItemType.SKIN) {
                desc = (string)GameString.FOMAT_NeedFirstGetHero;
            }
            break;
        case HeroSkinState.OwnSkin:
            if (buyData.Type == ItemType.SKIN) {
                desc = (string)GameString.FOMAT_AlreadyHasItem;
            }
            break;
        case HeroSkinState.UnOwnSkin:
            if (buyData.Type == ItemType.SKIN) {
                desc = (string)GameString.FOMAT_BuyItem;
                isCanBuy = true;
            }
            break;
        }
        ButtonBuy.isEnabled = isCanBuy;
        BuyDes.text = desc;

        // i carries over from the first loop to the second. With 3 slots and 1 price, slot 0 is
        // filled and slots 1 and 2 are hidden; prices beyond the number of slots are ignored.
        int i = 0;
        for (; i < PayItems.Length && i < buyData.Pays.Length; i++) {
            PayItems[i].Init(buyData.Pays[i]);
        }
        for (; i < PayItems.Length; i++) {
            PayItems[i].Hide();
        }
    }
}
