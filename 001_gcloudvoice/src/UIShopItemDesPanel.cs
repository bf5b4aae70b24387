/*
 * Fills a description panel and shows it, moving the description label down by one attribute-line
 * height per attribute line.
 */
using UnityEngine;

public class UIShopItemDesPanel : UIBasePanel
{
	public UILabel ItemName;
	
	public UILabel ItemDescribe;
	
	public UILabel ItemAttribute;
	
	public UILabel ItemCost;
	
	public void SetViewData(SpaceItemStruct data, int price = 0)
	{
		Show();
		
		int line = 0;
		string attri = VisualSpaceItemDesc.GetAttribute(data, ref line);
		Vector3 pos = ItemDescribe.transform.localPosition;
		// With fontSize 20 and 3 lines, y becomes 290 − 21×3 = 227.
		pos.y = 290 - (ItemAttribute.fontSize + 1) * line;
		ItemDescribe.transform.localPosition = pos;
		ItemName.text = data.Name;
		ItemDescribe.text = data.Description;
		ItemAttribute.text = attri.ToString();
		ItemCost.text = price.ToString();
	}
}
