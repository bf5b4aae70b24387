using UnityEngine;

/// <summary>
/// Window with a tab menu: a click on a TopMenu tab switches that tab on, shows its panel in
/// TopMenuPanels (same order) and hides the others. The first tab is selected on Initialize.
/// </summary>
public class UIBaseExWindow : UIBaseWindow
{
    public UIToggle[] TopMenu = new UIToggle[0];
    public GameObject[] TopMenuPanels = new GameObject[0];

    public override void Initialize()
    {
        base.Initialize();
        for (int i = 0; i < TopMenu.Length; i++)
        {
            UIEventListener.Get(TopMenu[i].gameObject).onClick = OnTopMenuClickMsg;
        }
        SetSelectLabelState(0);
    }

    /// <summary>
    /// A click on anything that is not one of the tabs is ignored.
    /// </summary>
    public void OnTopMenuClickMsg(GameObject go)
    {
        for (int i = 0; i < TopMenu.Length; i++)
        {
            if (TopMenu[i].gameObject == go)
            {
                SetSelectLabelState(i);
                return;
            }
        }
    }

    protected virtual void SetSelectLabelState(int idx)
    {
        for (int i = 0; i < TopMenu.Length; i++)
        {
            TopMenu[i].value = i == idx;
        }
        for (int i = 0; i < TopMenuPanels.Length; i++)
        {
            UIHelp.UpdateObjectVisible(TopMenuPanels[i], i == idx);
        }
    }
}
