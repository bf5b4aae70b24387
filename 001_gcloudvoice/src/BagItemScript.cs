/*
 * Fills one bag slot from a UIBagItemStruct, choosing between the plain icon and the hero icon by
 * item type, and adds a corner flag for trial cards. Panels and detail views call Init with each
 * item they show.
 */
using UnityEngine;

/// <summary>
/// 背包物品
/// </summary>
public class BagItemScript : UIBaseItemTemplate<UIBagItemStruct> {
    public uint ItemID;
    public UILabel ItemCount;
    public UISprite Icon;
    public UISprite HeroIcon;
    public UIToggle Toggle;
    public UISprite Flag;

    public override void Initialize() {
        // Toggle is optional; when it is present, it starts unselected.
        if (Toggle != null) {
            Toggle.value = false;
        }
    }

    public override void Init(UIBagItemStruct data) {
        ItemID = data.ItemId;
        Icon.spriteName = data.Icon;
        ItemCount.text = data.Count.ToString();

        // Heroes, skins and trial cards draw on HeroIcon with Icon hidden; every other type draws
        // on Icon with HeroIcon hidden.
        switch (data.Type) {
        case ItemType.HERO:
        case ItemType.SKIN:
            HeroIcon.gameObject.SetActive(true);
            Icon.gameObject.SetActive(false);
            HeroIcon.spriteName = data.Icon;
            Flag.gameObject.SetActive(false);
            break;
        case ItemType.TRY_CARD:
            HeroIcon.gameObject.SetActive(true);
            Icon.gameObject.SetActive(false);
            HeroIcon.spriteName = data.Icon;
            // Trial cards start with the "Item_01" flag and switch to "Item_02" when data.GetSkin
            // returns true. The skin id it fills in is not used here.
            Flag.gameObject.SetActive(true);
            Flag.spriteName = "Item_01";
            int skinId = 0;
            bool isSkin = data.GetSkin(ref skinId);
            if (isSkin) {
                Flag.spriteName = "Item_02";
            }
            break;
        default:
            HeroIcon.gameObject.SetActive(false);
            Icon.gameObject.SetActive(true);
            Icon.spriteName = data.Icon;
            Flag.gameObject.SetActive(false);
            break;
        }
    }
}
