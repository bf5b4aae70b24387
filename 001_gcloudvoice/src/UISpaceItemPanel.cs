/*
 * Shop panel whose slots show the controller's current price divided by 1000, plus owned and
 * buyable states. UpdateItemPrice re-applies this to every listed slot.
 */
using UnityEngine;

public class UISpaceItemPanel : UIEditItemPanel
{
	protected override void SetGrayState(VisualSpaceShopItemSlot slot)
	{
		int price = SpaceItemController.Instance.GetItemBuyPrice(slot.ShopItemID) / 1000;
		slot.ItemPriceLabel.text = price.ToString();

		bool isHave = SpaceItemController.Instance.IsItemInBag(slot.ShopItemID);
		bool isCanBuy = SpaceItemController.Instance.IsCanBuy(slot.ShopItemID);
		slot.UpdateHaveState(isHave, isCanBuy);
	}
	
	public void UpdateItemPrice()
	{
		for (int i = 0; i < _allShopItemList.Count; i++)
		{
			VisualSpaceShopItemSlot slot = _allShopItemList[i];
			// Null entries, including destroyed Unity objects, are skipped.
			if (slot == null)
			{
				continue;
			}
			
			SetGrayState(slot);
		}
	}
}
