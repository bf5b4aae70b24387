/*
 * Lists fragment exchange entries on a hero tab and a skin tab, drawing every entry from one pool
 * that recycles ExchangeHeroItem objects across calls to Open.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 碎片兑换面板
/// </summary>
public class ExchangeHeroPanel : UIBasePanel {
    public GameObject ExchangeHeroTemplate;
    public UIGrid HeroGrid;
    public UIGrid SkinGrid;
    public UIToggle HeroToggle;
    public UIToggle SkinToggle;

    private UIItemPool<ExchangeHeroItem> _bagItemPool = new UIItemPool<ExchangeHeroItem>();

    public override void Initialize() {
        Hide();
        // The pool builds its items from ExchangeHeroTemplate under HeroGrid.
        _bagItemPool.Initialize(HeroGrid.gameObject, ExchangeHeroTemplate);
    }

    public void Open(ItemType type, List<UIExchangeStruct> datas) {
        // Pool items are reset before the panel is shown, so no entries from an earlier Open
        // remain.
        _bagItemPool.RestItemList();
        Show();

        // Only hero chips or skin chips select a tab. Any other type returns with the panel shown
        // and no entries added.
        switch (type) {
        case ItemType.HERO_CHIP:
            HeroToggle.value = true;
            break;
        case ItemType.SKIN_CHIP:
            SkinToggle.value = true;
            break;
        default:
            return;
        }

        for (int i = 0; i < datas.Count; i++) {
            ExchangeHeroItem item = _bagItemPool.GetItem();
            UIExchangeStruct data = datas[i];
            item.Init(ref data);
            // Each entry goes to the grid of its own type, whichever tab was selected.
            switch (data.Type) {
            case ItemType.HERO:
                item.transform.parent = HeroGrid.transform;
                break;
            case ItemType.SKIN:
                item.transform.parent = SkinGrid.transform;
                break;
            }
        }

        // Both grids are asked to re-lay out, since entries may have been moved into either one.
        HeroGrid.repositionNow = true;
        SkinGrid.repositionNow = true;
    }
}
