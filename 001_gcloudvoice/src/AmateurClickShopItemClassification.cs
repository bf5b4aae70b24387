using UnityEngine;

public class AmateurClickShopItemClassification : AmateurBaseScript
{
    /// <summary>
    /// Forwards the category click if the player did not press it.
    /// </summary>
    public override void CompleteHandler()
    {
        base.CompleteHandler();
        DispatchUIEventIfNotClick();
    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        GameObject list = GameObject.Find("UI Root/UISpaceItemWindow/LeftMenu/Grid");
        if (list == null)
        {
            ForceStopAmateur();
            return;
        }
        // Highlights only when Param0 is a valid child index; otherwise the step shows nothing.
        if (ViMathDefine.InArray(currentConf.Param0, list.transform.childCount))
        {
            ShowHighlighter(list.transform.GetChild(currentConf.Param0).GetComponent<UISprite>(), 256, 256, true, null);
        }
    }
}
