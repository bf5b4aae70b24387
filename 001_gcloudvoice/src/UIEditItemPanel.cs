/*
 * Shows a shop in three vertical columns (low, middle and high), filled from SpaceItemController
 * lists and filtered by the category chosen in the left menu. Setting CurrentItemMask rebuilds
 * every column and springs the scroll view back to the origin; CreateClassifItem does this only
 * when the category changes. Selecting a slot clears all lines and then walks composition links.
 * FindLeftToRight follows front-compose items into higher columns, and FindRightToLeft follows
 * components into lower ones, drawing connector lines sized by the gap in row index. SetGrayState
 * is an empty hook for subclasses that show price and ownership.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIEditItemPanel : UIBasePanel
{
	public GameObject ShopItemTempleate;
	
	public UILabel[] LeftMenus;
	
	public UIScrollView ScrollView;
	
	public Transform ShopLowTrans;
	
	public Transform ShopMiddleTrans;
	
	public Transform ShopHighTrans;
	
	/// <summary>
	/// Id of the selected slot; selecting it again does nothing.
	/// </summary>
	private int _curItemID = 0;
	
	/// <summary>
	/// Vertical spacing between slots, and the unit for connector line lengths.
	/// </summary>
	private int _itemLen = 180;
	
	protected List<VisualSpaceShopItemSlot> _allShopItemList = new List<VisualSpaceShopItemSlot>();
	
	/// <summary>
	/// Starts as PHYSIC. Because CreateClassifItem skips an unchanged mask, a first request for
	/// PHYSIC leaves the columns as they are.
	/// </summary>
	private SpaceItemAttachMask _currentMask = SpaceItemAttachMask.PHYSIC;
	
	/// <summary>
	/// Colour for menu labels that are not selected; the selected one is white.
	/// </summary>
	private static readonly Color BlueColor = new Color(0X33 / (float)0XFF, 0X67 / (float)0XFF, 0XC2 / (float)0XFF);
	
	public SpaceItemAttachMask CurrentItemMask 
	{
		get { return _currentMask; }
		// Any assignment rebuilds, even with the same value.
		set { _currentMask = value; CreateAllItems(_currentMask); SpringPanel.Begin(ScrollView.gameObject, Vector3.zero, 8f); }
	}
	
	public override void Initialize()
	{
		UIHelp.UpdateObjectVisible(ShopItemTempleate, false);
		for (int i = 0; i < LeftMenus.Length; i++)
		{
			// Every menu label sends its clicks to OnLeftMenuClickMsg, which maps the label's
			// GameObject name to a category.
			UIEventListener.Get(LeftMenus[i].gameObject).onClick = OnLeftMenuClickMsg;
		}
		SetLabelColor(0);
	}
	
	/// <summary>
	/// Switches to the first category the item carries, checked in the order physic, magic,
	/// defence, move, jungle, with PHYSIC as the fallback. It then selects the item's slot in the
	/// column for its quality.
	/// </summary>
	public void ShowTargetItem(VisualSpaceShopItemSlot slot, SpaceItemStruct data)
	{
		SpaceItemAttachMask mask = SpaceItemAttachMask.PHYSIC;
		// labelIdx picks the highlighted LeftMenus entry by position, from 0 for PHYSIC through 4
		// for JUNGLE.
		int labelIdx = 0;
		if (ViMask32.HasAny(data.ItemAttachMask, (int)SpaceItemAttachMask.PHYSIC))
		{
			mask = SpaceItemAttachMask.PHYSIC;
			labelIdx = 0;
		}
		else if (ViMask32.HasAny(data.ItemAttachMask, (int)SpaceItemAttachMask.MAGIC))
		{
			mask = SpaceItemAttachMask.MAGIC;
			labelIdx = 1;
		}
		else if (ViMask32.HasAny(data.ItemAttachMask, (int)SpaceItemAttachMask.DEFENCE))
		{
			mask = SpaceItemAttachMask.DEFENCE;
			labelIdx = 2;
		}
		else if (ViMask32.HasAny(data.ItemAttachMask, (int)SpaceItemAttachMask.MOVE))
		{
			mask = SpaceItemAttachMask.MOVE;
			labelIdx = 3;
		}
		else if (ViMask32.HasAny(data.ItemAttachMask, (int)SpaceItemAttachMask.JUNGLE))
		{
			mask = SpaceItemAttachMask.JUNGLE;
			labelIdx = 4;
		}
		
		SetLabelColor(labelIdx);
		CreateClassifItem(mask);
		VisualSpaceShopItemSlot temp = FindItem(slot.ShopItemID, (QualityType)data.ItemQuality.Value);
		if (temp != null && mask == _currentMask)
		{
			SelectItem(temp);
		}
	}
	
	private void SetLabelColor(int idx)
	{
		for (int i = 0; i < LeftMenus.Length; i++)
		{
			if (i == idx)
			{
				LeftMenus[i].color = Color.white;
			}
			else
			{
				LeftMenus[i].color = BlueColor;
			}
		}
	}
	
	private void SetLabelColor(GameObject go)
	{
		for (int i = 0; i < LeftMenus.Length; i++)
		{
			UILabel label = LeftMenus[i];
			if (label.gameObject == go)
			{
				LeftMenus[i].color = Color.white;
			}
			else
			{
				LeftMenus[i].color = BlueColor;
			}
		}
	}
	
	private void OnLeftMenuClickMsg(GameObject go)
	{
		SpaceItemAttachMask mask = SpaceItemAttachMask.PHYSIC;
		// Names not listed here keep PHYSIC.
		switch(go.name)
		{
			case "Sugges":
				mask = SpaceItemAttachMask.RECOMMEND;
				break;
			case "Attack":
				mask = SpaceItemAttachMask.PHYSIC;
				break;
			case "Magic":
				mask = SpaceItemAttachMask.MAGIC;
				break;
			case "Defence":
				mask = SpaceItemAttachMask.DEFENCE;
				break;
			case "Move":
				mask = SpaceItemAttachMask.MOVE;
				break;
			case "Monster":
				mask = SpaceItemAttachMask.JUNGLE;
				break;
		}
		
		SetLabelColor(go);
		CreateClassifItem(mask);
	}
	
	private void CreateClassifItem(SpaceItemAttachMask mask)
	{
		if (_currentMask == mask)
		{
			return;
		}
		
		CurrentItemMask = mask;
	}
	
	private void CreateAllItems(SpaceItemAttachMask mask)
	{
		_allShopItemList.Clear();
		// The recommended category shows three fixed lists unfiltered. Other categories keep only
		// items whose attach mask shares a bit with mask.
		if (mask == SpaceItemAttachMask.RECOMMEND)
		{
			CreateShopItems(ShopLowTrans, SpaceItemController.Instance.TuiJianLowList);
			CreateShopItems(ShopMiddleTrans, SpaceItemController.Instance.TuiJianMiddleList);
			CreateShopItems(ShopHighTrans, SpaceItemController.Instance.TuiJianHighList);
		}
		else
		{
			CreateShopItems(ShopLowTrans, SpaceItemController.Instance.LowQualityItemList, mask);
			CreateShopItems(ShopMiddleTrans, SpaceItemController.Instance.MiddleQualityItemList, mask);
			CreateShopItems(ShopHighTrans, SpaceItemController.Instance.HighQualityItemList, mask);
		}
	}
	
	private void CreateShopItems(Transform shopTrans, List<SpaceItemStruct> qualityItemList, SpaceItemAttachMask mask)
	{
		NGUITools.DestroyChildren(shopTrans);
		for (int i = 0; i < qualityItemList.Count; i++)
		{
			if (!ViMask32.HasAny(qualityItemList[i].ItemAttachMask, (int)mask))
			{
				continue;
			}

			CreateItem(shopTrans, qualityItemList[i]);
		}
	}

    private void CreateShopItems(Transform shopTrans, List<SpaceItemStruct> qualityItemList)
    {
        NGUITools.DestroyChildren(shopTrans);
        for (int i = 0; i < qualityItemList.Count; i++)
        {
            CreateItem(shopTrans, qualityItemList[i]);
        }
    }

	private void CreateItem(Transform tran, SpaceItemStruct data)
	{
		// The index comes from the children already under the column, so items stack downward; the
		// third sits at y −360.
		int itemIdx = tran.childCount;
		VisualSpaceShopItemSlot slot = CloneItem(tran, ShopItemTempleate, data, itemIdx);
		slot.transform.localPosition = new Vector3(0, - _itemLen * itemIdx, 0);
	    slot.ItemNameLabel.text = data.Name;
	    slot.ItemPriceLabel.text = (data.BuyPrice / 1000).ToString();
		slot.SetNoLine();
		// Hook that subclasses override to show live price and owned state; the base does nothing.
		SetGrayState(slot);
		_allShopItemList.Add(slot);
	}
	
	protected virtual void SetGrayState(VisualSpaceShopItemSlot slot)
	{
	}
	
	protected VisualSpaceShopItemSlot CloneItem(Transform tran, GameObject template, SpaceItemStruct data, int itemIdx)
	{
		var gomonster = UnityAssisstant.InstantiateAsChild(template, tran);
		gomonster.name = data.ID.ToString();
		VisualSpaceShopItemSlot ssi = gomonster.GetComponent<VisualSpaceShopItemSlot>();
		ssi.ShopItemID = data.ID;
		ssi.IndexInRow = itemIdx;
		ssi.ItemSprite.spriteName = data.Icon2D;
		return ssi;
	}
	
	/// <summary>
	/// The flag is inverted: true hides the column container's parent object, and false shows it.
	/// </summary>
	public void SetItemVisiable(bool visiable)
	{
		UIHelp.UpdateObjectVisible(ShopLowTrans.parent.gameObject, !visiable);
	}
	
	/// <summary>
	/// Clears lines in every column before drawing, so only one item's links show at a time.
	/// </summary>
	public void SelectItem(VisualSpaceShopItemSlot slot)
	{
		if (_curItemID == slot.ShopItemID)
		{
			return;
		}
		
		_curItemID = slot.ShopItemID;
		RestLine(ShopLowTrans);
		RestLine(ShopMiddleTrans);
		RestLine(ShopHighTrans);
		SetComposeLine(slot);
	}
	
	private void RestLine(Transform shopTran)
	{
		for (int i = 0; i < shopTran.childCount; i++)
		{
			shopTran.GetChild(i).GetComponent<VisualSpaceShopItemSlot>().SetNoLine();
		}
	}
	
	/// <summary>
	/// Quality value 0 links right to the middle column. Value 1 links both right to high and left
	/// to low, and value 2 links left to middle. Each walk continues one more column through the
	/// middle, and other values draw nothing.
	/// </summary>
	private void SetComposeLine(VisualSpaceShopItemSlot slot)
	{
		SpaceItemStruct data = ViSealedDB<SpaceItemStruct>.Data(slot.ShopItemID);
		if (data == null)
		{
			return;
		}

		switch(data.ItemQuality.Value)
		{
			case 0:
				FindLeftToRight(slot, ShopMiddleTrans, QualityType.TWO);
				break;
			case 1:
				FindLeftToRight(slot, ShopHighTrans, QualityType.THREE);
				FindRightToLeft(slot, ShopLowTrans, QualityType.ONE);
				break;
			case 2:
				FindRightToLeft(slot, ShopMiddleTrans, QualityType.TWO);
				break;
		}
	}
	
	/// <summary>
	/// Marks each slot in currentTrans whose id is among the front-compose items of the given
	/// quality, and gives currentSlot a right line if any match. Each target's vertical line
	/// reaches back to currentSlot's row. For example, current index 3 and target index 1 give the
	/// target a bottom line of 360; the reverse gives a top line.
	/// </summary>
	private void FindLeftToRight(VisualSpaceShopItemSlot currentSlot, Transform currentTrans, QualityType type)
	{
		SpaceItemStruct data = ViSealedDB<SpaceItemStruct>.Data(currentSlot.ShopItemID);
		if (data == null)
		{
			return;
		}
		
		List<SpaceItemStruct> compostList = SpaceItemController.Instance.GetFrontComposeItems(data.ID);
		if (compostList == null)
		{
			return;
		}
		
		List<VisualSpaceShopItemSlot> frontItems = new List<VisualSpaceShopItemSlot>();
		bool haveCurSlot = false;
		for (int i = 0; i < compostList.Count; i++)
		{
			if(compostList[i].ItemQuality.Value != (int)type)
			{
				continue;
			}
			
			for (int j = 0; j < currentTrans.childCount; j++)
			{
				VisualSpaceShopItemSlot targetSlot = currentTrans.GetChild(j).GetComponent<VisualSpaceShopItemSlot>();
				if (compostList[i].ID != targetSlot.ShopItemID)
				{
					continue;
				}
				frontItems.Add(targetSlot);
				haveCurSlot = true;
				targetSlot.HaveLeftLine();
				int moveLen = 0;
				if (currentSlot.IndexInRow > targetSlot.IndexInRow)
				{
					moveLen = _itemLen * (currentSlot.IndexInRow - targetSlot.IndexInRow);
					targetSlot.SetBottomLineSize(moveLen);
				}
				else if (currentSlot.IndexInRow < targetSlot.IndexInRow)
				{
					moveLen = _itemLen * (targetSlot.IndexInRow - currentSlot.IndexInRow);
					targetSlot.SetTopLineSize(moveLen);
				}
			}
		}
		
		if (haveCurSlot)
		{
			currentSlot.HaveRightLine();
		}
		
		// From the middle column the walk continues into the high column.
		if (type == QualityType.TWO)
		{
			for (int i = 0; i < frontItems.Count; i++)
			{
				FindLeftToRight(frontItems[i], ShopHighTrans, QualityType.THREE);
			}
		}
	}
	
	/// <summary>
	/// Mirror of FindLeftToRight for components. Matching targets get a right line, and currentSlot
	/// gets a left line whose top and bottom parts reach the farthest match above and below.
	/// </summary>
	private void FindRightToLeft(VisualSpaceShopItemSlot currentSlot, Transform currentTrans, QualityType currentQualityType)
	{
		SpaceItemStruct data = ViSealedDB<SpaceItemStruct>.Data(currentSlot.ShopItemID);
		if (data == null)
		{
			return;
		}
		
		List<SpaceItemStruct> compostList = SpaceItemController.Instance.GetBackComposeItems(data.ID);
		if (compostList == null)
		{
			return;
		}
		
		List<VisualSpaceShopItemSlot> frontItems = new List<VisualSpaceShopItemSlot>();
		int topHeight = 0;
		int bottomHeight = 0;
		bool haveCurSlot = false;
		for (int i = 0; i < compostList.Count; i++)
		{
			if(compostList[i].ItemQuality.Value != (int)currentQualityType)
			{
				continue;
			}
			
			for (int j = 0; j < currentTrans.childCount; j++)
			{
				VisualSpaceShopItemSlot targetSlot = currentTrans.GetChild(j).GetComponent<VisualSpaceShopItemSlot>();
				if (compostList[i].ID != targetSlot.ShopItemID)
				{
					continue;
				}
				frontItems.Add(targetSlot);
				haveCurSlot = true;
				targetSlot.HaveRightLine();
				if (currentSlot.IndexInRow > targetSlot.IndexInRow)
				{
					int temp = currentSlot.IndexInRow - targetSlot.IndexInRow;
					if (temp > topHeight)
					{
						topHeight = temp;
					}
				}
				else if (currentSlot.IndexInRow < targetSlot.IndexInRow)
				{
					int temp = targetSlot.IndexInRow - currentSlot.IndexInRow;
					if (temp > bottomHeight)
					{
						bottomHeight = temp;
					}
				}
			}
		}
		
		if (haveCurSlot)
		{
			currentSlot.HaveLeftLine();
			// For example, current index 2 with matches at 0 and 4 gives top and bottom lines of
			// 360 each. Matches only below leave the top at 0.
			currentSlot.SetTopLineSize(topHeight * _itemLen);
			currentSlot.SetBottomLineSize(bottomHeight * _itemLen);
		}
		
		if (currentQualityType == QualityType.TWO)
		{
			for (int i = 0; i < frontItems.Count; i++)
			{
				FindRightToLeft(frontItems[i], ShopLowTrans, QualityType.ONE);
			}
		}
	}
	
	/// <summary>
	/// Searches the column for the given quality in order. Unknown qualities search the low column,
	/// and a miss returns null.
	/// </summary>
	private VisualSpaceShopItemSlot FindItem(int itemID, QualityType quality)
	{
		Transform targetTrans = ShopLowTrans;
		switch (quality)
		{
			case QualityType.ONE:
				targetTrans = ShopLowTrans;
				break;
			case QualityType.TWO:
				targetTrans = ShopMiddleTrans;
				break;
			case QualityType.THREE:
				targetTrans = ShopHighTrans;
				break;
			default:
				break;
		}
		
		for (int i = 0; i < targetTrans.childCount; i++)
		{
			VisualSpaceShopItemSlot slot = targetTrans.GetChild(i).GetComponent<VisualSpaceShopItemSlot>();
			if (slot.ShopItemID != itemID)
			{
				continue;
			}
			return slot;
		}
		
		return null;
	}
}
