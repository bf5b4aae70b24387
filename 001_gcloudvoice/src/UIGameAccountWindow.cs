/*
 * Shows an end-of-match result. Init sets the date and the win or loss sprite and fills the left
 * and right account panels. The report and data-view toggles then walk both panels' item lists.
 * Add-friend, report and save-video actions are relayed through the callbacks.
 */
using System.Collections.Generic;
using UnityEngine;

// 界面数据类
public class UIGameAccountWindow : UIBaseWindow
{
    public UIDelegate.Dele OnSaveVedioCallback;
    public UIDelegate.Dele<ulong> OnAddFriendCallback;
    public UIDelegate.Dele<ulong> OnReportPlayerCallback;

    // 代码数据节点
    public UILabel Date;
    public UISprite WinSprite;
    public UIToggle TotalToggle;
    public UIGameAccountPanel LeftAccountPanel;
    public UIGameAccountPanel RightAccountPanel;
    // reportPanel是否启用
    private bool isOpenReport = false;
    // 胜利sprite名
    private string winSpriteName = "victory";
    // 失败sprite名
    private string failSpriteName = "lost";

    public UIGameAccountWindow()
    {

    }

    public override void Initialize()
    {
        LeftAccountPanel.Initialize();
        RightAccountPanel.Initialize();
        base.Initialize();
    }

    public void OnAddFriendMsg(ulong ID)
    {
        if (OnAddFriendCallback != null)
        {
            OnAddFriendCallback(ID);
        }
    }

    public void OnReportPlayerMsg(ulong ID)
    {
        if (OnReportPlayerCallback != null)
        {
            OnReportPlayerCallback(ID);
        }
    }

    public void OnReportBtnMsg()
    {
        // Sets every row's add-friend state from the current flag and then flips the flag, so the
        // first press after Init passes false.
        var list = new List<AccountItemScript>();
        list.AddRange(LeftAccountPanel.ItemList);
        list.AddRange(RightAccountPanel.ItemList);
        for (int i = 0; i < list.Count; i++)
        {
            list[i].SetAddFriendState(isOpenReport);
        }
        // 取反
        isOpenReport = !isOpenReport;
    }

    public void OnReturnHallMsg()
    {
        OnCloseWindowMsg();
    }
	public void OnSaveVedioMsg(){
		if (OnSaveVedioCallback != null) {
			OnSaveVedioCallback();
		}

	}

    public void OnCheckFightMsg()
    {
        SetFightDateState(true);
    }

    public void OnCheckHurtMsg()
    {
        SetFightDateState(false);
    }

    /// <summary>
    /// Switches every row and both panels between the two data views: the fight check passes true
    /// and the hurt check passes false.
    /// </summary>
    private void SetFightDateState(bool isShow)
    {
        List<AccountItemScript> list = new List<AccountItemScript>();
        list.AddRange(LeftAccountPanel.ItemList);
        list.AddRange(RightAccountPanel.ItemList);
        for (int i = 0; i < list.Count; i++)
        {
            list[i].SetFightDateState(isShow);
        }
        LeftAccountPanel.SetDataState(isShow);
        RightAccountPanel.SetDataState(isShow);
    }

    public void Init(List<GameAccountStruct> leftItems, List<GameAccountStruct> rightItems, ReceiveDataGameResultProperty property)
    {
        // If either side is empty, Init returns and nothing is shown.
        if (leftItems.Count == 0 || rightItems.Count == 0)
        {
            return;
        }
        // Resets the total toggle and the report flag before new data is shown.
        Rest();
        Date.text = FormatTime.SimplePrint(ViTickCount.Date(property.Time), 0, 5);
        // A Win value of 0 picks the victory sprite; any other value picks the lost sprite.
        if (property.Win == 0)
        {
            WinSprite.spriteName = winSpriteName;
        }
        else
        {
            WinSprite.spriteName = failSpriteName;
        }
        LeftAccountPanel.Init(leftItems);
        RightAccountPanel.Init(rightItems);
    }

    private void Rest()
    {
        TotalToggle.value = true;
        isOpenReport = false;
    }
}
