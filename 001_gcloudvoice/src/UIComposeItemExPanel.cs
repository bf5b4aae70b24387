/*
 * Compose panel variant whose visibility plays tweens and whose slot prices and owned/buyable
 * states come from SpaceItemController instead of the item data.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIComposeItemExPanel : UIComposeItemPanel
{
	public UITweener[] Tweens;
	
	public override void SetPanelVisual(bool b)
	{
		UIHelp.PlayTweens(Tweens, b);
	}
	
	protected override void SetGrayState(VisualSpaceShopItemSlot slot, SpaceItemStruct data = null)
	{
		// Integer division by 1000 truncates, so a price of 2500 shows as 2.
		int price = SpaceItemController.Instance.GetItemBuyPrice(slot.ShopItemID) / 1000;
		slot.ItemPriceLabel.text = price.ToString();
		
		bool isHave = SpaceItemController.Instance.IsItemInBag(slot.ShopItemID);
		bool isCanBuy = SpaceItemController.Instance.IsCanBuy(slot.ShopItemID);
		slot.UpdateHaveState(isHave, isCanBuy);
	}
	
	/// <summary>
	/// Re-runs the controller lookup for every slot in both rows.
	/// </summary>
	public void UpdateItemPrice()
	{
		UpdateItemState(_allTargetItemList);
		UpdateItemState(_allTreeItemList);
	}
	
	private void UpdateItemState(List<VisualSpaceShopItemSlot> list)
	{
		for (int i = 0; i < list.Count; i++)
		{
			VisualSpaceShopItemSlot slot = list[i];
			if (slot == null)
			{
				continue;
			}
			
			SetGrayState(slot);
		}
	}
}
