/*
 * Selects one shop item by column and index and, on completion, passes it to the window's
 * item-click handler. Initialize finds the item list inside the shop window. The highlighter
 * appears at a fixed offset, not on the item.
 */
using UnityEngine;
/*
1. 传参对应技能ID 当前与技能图标ID id 一致
*/
public class AmateurClickShopItem : AmateurBaseScript
{
    UISpaceItemWindow win;
    GameObject itemObj;

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        win.OnShopItemClickMsg(itemObj);
    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        win = ViewControllerManager.ViewGameManager.GetViewController<SpaceItemViewController>().WindowScript;
        // The shop's item list: its three category columns (Low, Middle, High) hold the items.
        GameObject list = win != null ? win.SpaceItemPanel.ScrollView.gameObject : null;
        if (list == null)
        {
            ForceStopAmateur();
            return;
        }
        // Param0 is clamped to columns 0-2, so 5 becomes 2. Param1 is used only if InArray accepts
        // it for that column's child count. Otherwise nothing is highlighted and itemObj stays
        // null.
        Transform type = list.transform.GetChild(Mathf.Clamp(currentConf.Param0, 0, 2));
        if (ViMathDefine.InArray(currentConf.Param1, type.childCount))
        {
            Transform item = type.GetChild(currentConf.Param1);
            itemObj = item.gameObject;
            ShowHighlighter(-650, 295);
        }
    }
}
