/*
 * Draws an item's composition view in two steps. SetTopCompose fills a horizontal row with the
 * items GetFrontComposeItems returns for an id. RestTreeItems then builds a three-row tree for
 * that same id from GetBackComposeItems and lays out its lines with SetItemsTreeLine. Every slot
 * comes from CloneItem, which places it by its order in the row and fills the price through the
 * virtual SetGrayState. RestTreeItems reads _curComposeID, so SetTopCompose must run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIComposeItemPanel : UIBasePanel
{
	public GameObject ComposeItemTemplate;
	
	public GameObject ComposeTreeTemplate;
	
	public Transform ComposeFrontTrans;
	
	public Transform ComposeOneTrans;
	
	public Transform ComposeTwoTrans;
	
	public Transform ComposeThreeTrans;
	
	/// <summary>
	/// Last id passed to SetTopCompose. It starts at 0, so a first call with 0 does nothing.
	/// </summary>
	private int _curComposeID = 0;
	
	private int _itemLen = 180;
	
	protected List<VisualSpaceShopItemSlot> _allTargetItemList = new List<VisualSpaceShopItemSlot>();
	
	protected List<VisualSpaceShopItemSlot> _allTreeItemList = new List<VisualSpaceShopItemSlot>();
	
	public override void Initialize()
	{
		UIHelp.UpdateObjectVisible(ComposeItemTemplate, false);
		UIHelp.UpdateObjectVisible(ComposeTreeTemplate, false);
	}
	
	public void SetTopCompose(int composeID)
	{
		if (_curComposeID == composeID)
		{
			return;
		}
		_curComposeID = composeID;

		List<SpaceItemStruct> allItemList = SpaceItemController.Instance.GetFrontComposeItems(_curComposeID);
		// The previous item's row is cleared first, so an item that builds into nothing shows an
		// empty row.
		_allTargetItemList.Clear();
		NGUITools.DestroyChildren(ComposeFrontTrans);
		if (allItemList == null)
		{
			return;
		}
		
		for (int i = 0; i < allItemList.Count; i++)
		{
			SpaceItemStruct data = allItemList[i];
			VisualSpaceShopItemSlot slot = CloneItem(ComposeFrontTrans, ComposeItemTemplate, data);
			_allTargetItemList.Add(slot);
		}
		// Assumes the row's parent holds a UIScrollView, which is scrolled back to its start.
		ComposeFrontTrans.parent.GetComponent<UIScrollView>().ResetPosition();
	}
	
	/// <summary>
	/// Rebuilds the tree with the root in row one, its components in row two and theirs in row
	/// three, then lays out lines.
	/// </summary>
	public void RestTreeItems()
	{
		_allTreeItemList.Clear();
		NGUITools.DestroyChildren(ComposeOneTrans);
		NGUITools.DestroyChildren(ComposeTwoTrans);
		NGUITools.DestroyChildren(ComposeThreeTrans);
		
		SpaceItemStruct targetData = ViSealedDB<SpaceItemStruct>.Data(_curComposeID);
		if (targetData == null)
		{
			return;
		}
		
		// The root gets parent id 0. CreateTreeItems with the rank-two flag sends the root's
		// direct components to row two.
		CreateComposeTree(ComposeOneTrans, targetData, 0);
		CreateTreeItems(targetData, true);
		
		if (ComposeOneTrans.childCount == 0)
		{
			return;
		}

		Transform targetTrans = ComposeOneTrans.GetChild(0);
		VisualSpaceShopItemSlot slot = targetTrans.GetComponent<VisualSpaceShopItemSlot>();
		if (slot == null)
		{
			return;
		}

		SetItemsTreeLine(slot, ComposeTwoTrans, true);
	}
	
	/// <summary>
	/// Finds the children of slotParent in row trans, places them under it and switches on the
	/// lines. From the root it recurses once into row three with half the spread.
	/// </summary>
	private void SetItemsTreeLine(VisualSpaceShopItemSlot slotParent, Transform trans, bool isRootFind = false)
	{
		List<VisualSpaceShopItemSlot> targetLineList = new List<VisualSpaceShopItemSlot>();
		for (int i = 0; i < trans.childCount; i++)
		{
			VisualSpaceShopItemSlot slot = trans.GetChild(i).GetComponent<VisualSpaceShopItemSlot>();
			if (slot.IsInit)
			{
				continue;
			}
			
			if (slot.ShopItemParentID != slotParent.ShopItemID)
			{
				continue;
			}
			
			// IsRepeat stops collecting once the list already holds as many slots as the parent
			// has components, so extra matching slots are ignored.
			if (IsRepeat(slot.ShopItemParentID, targetLineList))
			{
				continue;
			}
			
			targetLineList.Add(slot);
		}
		
		if (targetLineList.Count == 0)
		{
			return;
		}
		
		slotParent.HaveBottomLine();
		float parentXPos = slotParent.transform.localPosition.x;
		int count = targetLineList.Count;
		VisualSpaceShopItemSlot slotOne = targetLineList[0];
		int len = 90;
		if (isRootFind)
		{
			len = 180;
		}
		
		// With root spacing, two children give moveLen 180 and sit at parent x −180 and +180.
		// Three children give 360 and sit at −360, 0 and +360. One child sits directly under the
		// parent. With four or more, only the first is moved.
		int moveLen = len * (count -1);
		slotOne.transform.localPosition = new Vector3(parentXPos - moveLen, 0, 0);
		switch(count)
		{
			case 2:
				VisualSpaceShopItemSlot slotTwo = targetLineList[1];
				slotParent.SetLeftLineSize(moveLen);
				slotParent.SetRightLineSize(moveLen);
				slotTwo.transform.localPosition = new Vector3(parentXPos + moveLen, 0, 0);
				break;
			case 3:
				VisualSpaceShopItemSlot slotSecond = targetLineList[1];
				VisualSpaceShopItemSlot slotFour = targetLineList[2];
				slotParent.SetLeftLineSize(moveLen);
				slotParent.SetRightLineSize(moveLen);
				slotSecond.transform.localPosition = new Vector3(parentXPos, 0, 0);
				slotFour.transform.localPosition = new Vector3(parentXPos + moveLen, 0, 0);
				break;
		}
		for (int i = 0; i < targetLineList.Count; i++)
		{
			targetLineList[i].HaveTopLine();
			if (isRootFind)
			{
				SetItemsTreeLine(targetLineList[i], ComposeThreeTrans, false);
			}
		}
	}
	
	/// <summary>
	/// Returns true once lsParentHaveSlots is at least as long as itemId's component list. A null
	/// list never counts as full.
	/// </summary>
	private bool IsRepeat(int itemId, List<VisualSpaceShopItemSlot> lsParentHaveSlots)
	{
		List<SpaceItemStruct> allItemList = SpaceItemController.Instance.GetBackComposeItems(itemId);
		if (allItemList == null)
		{
			return false;
		}
		
		if (lsParentHaveSlots.Count < allItemList.Count)
		{
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Adds the components of data to the tree rows and recurses into each. A TWO-quality parent
	/// puts them in row two only when isRankTwo is set, otherwise in row three. A THREE-quality
	/// parent always uses row two, and parents of any other quality add nothing.
	/// </summary>
	private void CreateTreeItems(SpaceItemStruct data, bool isRankTwo = false)
	{
		List<SpaceItemStruct> allItemList = SpaceItemController.Instance.GetBackComposeItems(data.ID);
		if (allItemList == null || allItemList.Count == 0)
		{
			return;
		}
		
		switch((QualityType)data.ItemQuality.Value)
		{
			case QualityType.TWO:
				for (int i = 0; i < allItemList.Count; i++)
				{
					Transform targetTrans = ComposeThreeTrans;
					if (isRankTwo)
					{
						targetTrans = ComposeTwoTrans;
					}    
					CreateComposeTree(targetTrans, allItemList[i], data.ID);
					// The recursive call drops isRankTwo, so components of a TWO-quality child
					// land in row three.
					CreateTreeItems(allItemList[i]);
				}
				break;
			case QualityType.THREE:
				for (int i = 0; i < allItemList.Count; i++)
				{
					CreateComposeTree(ComposeTwoTrans, allItemList[i], data.ID);
					CreateTreeItems(allItemList[i]);
				}
				break;
		}
	}
	
	private void CreateComposeTree(Transform tran, SpaceItemStruct data, int parentID)
	{
		VisualSpaceShopItemSlot slot = CloneItem(tran, ComposeTreeTemplate, data);
		_allTreeItemList.Add(slot);
		slot.ShopItemParentID = parentID;
	}
	
	/// <summary>
	/// Base hook that shows the item's BuyPrice divided by 1000 when data is given. With no data it
	/// leaves the slot unchanged.
	/// </summary>
	protected virtual void SetGrayState(VisualSpaceShopItemSlot slot, SpaceItemStruct data = null)
	{
		if (data == null)
		{
			return;
		}
		slot.ItemPriceLabel.text = (data.BuyPrice / 1000).ToString();
	}
	
	private VisualSpaceShopItemSlot CloneItem(Transform tran, GameObject template, SpaceItemStruct data)
	{
		// The index is taken before the clone is added, so the first child gets 0 and sits at x 0,
		// and the third sits at 360.
		int itemIdx = tran.childCount;
		var gomonster = UnityAssisstant.InstantiateAsChild(template, tran);
		VisualSpaceShopItemSlot slot = gomonster.GetComponent<VisualSpaceShopItemSlot>();
		gomonster.name = data.ID.ToString();
		slot.ShopItemID = data.ID;
		slot.IndexInRow = itemIdx;
		slot.ItemSprite.spriteName = data.Icon2D;
		slot.transform.localPosition = new Vector3(_itemLen * (itemIdx), 0, 0);
		slot.SetNoLine();
		SetGrayState(slot, data);
		return slot;
	}
}
