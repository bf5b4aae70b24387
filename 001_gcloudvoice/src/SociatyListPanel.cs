/*
 * Sociaty list screen. Init creates one SociatyItemScript row per entry under SociatyRoot and asks
 * the grid to re-lay out. OnAdvancedSearchClickMsg shows or hides the advanced search panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class SociatyListPanel : UIBasePanel
{
    public GameObject AdvancePanel;

    public GameObject SociatyItemTemplate;

    public UIGrid SociatyRoot;

    public UIInput InputSociaty;

    public UIInput InputPeople;

    public UIToggle ToggleBtn;

    public UISprite Logo;

    public UILabel MasterName;

    public UILabel SoiactyTip;

    public UILabel RewardLabel;

    public void Init(List<UISociatyItemStruct> dataList)
    {
        // Rows are appended to any existing ones; each entry is copied to a local so it can be
        // passed by ref.
        for (int i = 0; i < dataList.Count; i++)
        {
            GameObject item = UnityAssisstant.InstantiateAsChild(SociatyItemTemplate, SociatyRoot.transform);
            SociatyItemScript script = item.GetComponent<SociatyItemScript>();
            UISociatyItemStruct data = dataList[i];
            script.Init(ref data);
        }
        SociatyRoot.repositionNow = true;
    }

    /// <summary>
    /// 社会点击响应 查看社会信息
    /// </summary>
    /// <param name="id"> 社会ID </param>
    public void OnSociatyClickMsg(int id)
    {

    }

    /// <summary>
    /// 社会搜索响应
    /// </summary>
    public void OnSearchClickMsg()
    {

    }

    public void OnAdvancedSearchClickMsg()
    {
        // The toggle reads activeInHierarchy, so with an inactive parent the panel counts as
        // hidden and a click tries to show it.
        UIHelp.UpdateObjectVisible(AdvancePanel, !AdvancePanel.activeInHierarchy);
    }

    /// <summary>
    /// 加入社会 
    /// </summary>
    public void OnEnterSociatyClickMsg()
    {

    }
}
