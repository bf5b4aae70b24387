/*
 * Skin list panel that marks the item with the matching ID as selected and unmarks the rest. It
 * can also assign one click handler to every item, replacing any earlier handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroSkinPanel : UIBaseItemListPanel<UIBaseHeroStruct, UIBaseHeroItem>
{
    public void SetSelectSkinState(uint id)
    {
        List<UIBaseHeroItem> allItems = ItemList;
        for (int i = 0; i < allItems.Count; i++)
        {
            UIBaseHeroItem item = allItems[i];
            item.SetSelectIconState(id == item.ItemID);
        }
    }

    public void SetClickDele(UIEventListener.VoidDelegate dele)
    {
        List<UIBaseHeroItem> allItems = ItemList;
        for (int i = 0; i < ItemList.Count; i++)
        {
            UIEventListener.Get(allItems[i].gameObject).onClick = dele;
        }
    }
}
