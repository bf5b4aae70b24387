/*
 * Redraws the player's bag in two steps. Each holder is emptied, then the non-empty slots of the
 * Hero's container are packed in order into the holders; a separate label shows the gold amount.
 */
using UnityEngine;
using System.Collections.Generic;

public class VisualSpaceBagItemStrorage : MonoBehaviour
{
	public Transform[] BagStrorage;
	public GameObject BagItemTemplate;
	public UILabel PlayerWealthLabel;
	
	public void Initialize()
	{
		// Hides the template so only clones are visible.
		UIHelp.UpdateObjectVisible(BagItemTemplate, false);
	}
	
	public void UpdateBagItems()
	{
		for (int i = 0; i < BagStrorage.Length; i++)
		{
			NGUITools.DestroyChildren(BagStrorage[i]);
		}
		Hero player = EntityManage.Instance.Player.LogicEntity as Hero;
		List<SpaceItemStruct> data = new List<SpaceItemStruct>();
		for (int i = 0; i < player.SpaceItemContainer.SpaceItemSlots.Length; i++)
		{
			var info = player.SpaceItemContainer.SpaceItemSlots[i];
			if (info.IsEmpty())
			{
				continue;
			}
			// Gaps are removed, so slots [A, empty, B] put B in holder 1 with BagID 1 rather than
			// its container index.
			data.Add(info.Info);
		}
		
		for (int i = 0; i < data.Count; i++)
		{
			GameObject go = UnityAssisstant.InstantiateAsChild(BagItemTemplate, BagStrorage[i]);
			VisualSpaceBagItemSlot slot = go.transform.GetComponent<VisualSpaceBagItemSlot>();
			SpaceItemStruct da = data[i];
	        slot.ItemSprite.spriteName = da.Icon2D;
            slot.ItemID = da.ID;
            slot.BagID = i;
		}
	}
	
	public void UpdatePlayerWealth(int gold)
	{
		PlayerWealthLabel.text = gold.ToString();
	}
}
