/*
 * Groups the sociaty sub-panels and forwards calls to them. Initialize shows chat and hides the
 * data, setting and invite panels. Init passes the master flag and the info data on. The remaining
 * methods relay chat lines, inviter lists and create-form data, or open and close single panels.
 * SetSociatyPanelState separately switches a list of panel objects by index.
 */
using System.Collections.Generic;
using UnityEngine;

public class MySociatyPanel : MonoBehaviour
{
    public List<GameObject> SociatyPanelList;

    public CreateSocityPanel CreateSocityPanel;

    public SociatyChatPanel ChatPanel;

    public SociatyDataPanel DataPanel;

    public SociatyInfoPanel InfoPanel;

    public SociatySettingPanel SettingPanel;

    public SociatyInvitePanel InvitePanel;

    #region IItemRenderer implementation

    /// <summary>
    /// Starting layout only; InfoPanel and CreateSocityPanel are left as they are.
    /// </summary>
    public void Initialize()
    {
        ChatPanel.Show();
        DataPanel.Hide();
        SettingPanel.Hide();
        InvitePanel.Hide();
    }

    public void Init(bool isMaster, UISociatyItemStruct data)
    {
        // isMaster decides whether the data panel's setting and invite buttons are shown.
        DataPanel.Init(isMaster);
        InfoPanel.Init(data);
    }

    #endregion

    public void AddSocityChatMsg(string sender, string text)
    {
        ChatPanel.AddSocityChatMsg(sender, text);
    }

    /// <summary>
    /// 设置面板的显示
    /// </summary>
    /// <param name="state"> 当前设置 </param>
    public void SetSociatyPanelState(SociatyPanelState state)
    {
        // Element i of SociatyPanelList is matched with SociatyPanelState value i, so the list
        // must be ordered like the enum. For example, state 2 shows element 2 and hides every
        // other element. A state beyond the list hides them all.
        for (int i = 0; i < SociatyPanelList.Count; i++)
        {
            bool isActive = (state == ((SociatyPanelState)i));
            UIHelp.UpdateObjectVisible(SociatyPanelList[i], isActive);
        }
    }

    /// <summary>
    /// 初始化社会成员
    /// </summary>
    /// <param name="inviterList"> 成员列表 </param>
    public void InitSociatyInviter(List<UISociatyMemberStruct> inviterList)
    {
        InvitePanel.InitSociatyMember(inviterList);
    }

    public void InitCreateSociatyPanel(int money)
    {
        CreateSocityPanel.InitCreateSociatyPanel(money);
    }

    public UIModifySociatyStruct GetCreateSociatyData()
    {
        return CreateSocityPanel.GetCreateSociatyData();
    }
    
    /// <summary>
    /// Swaps the chat view for the data view; Initialize is the shown way back to chat.
    /// </summary>
    public void OnSociatyInfoClickMsg()
    {
        ChatPanel.Hide();
        DataPanel.Show();
    }

    /// <summary>
    /// The setting and invite panels open and close on their own, independent of the chat/data
    /// swap.
    /// </summary>
    public void OnOpenSettingPanelMsg()
    {
        SettingPanel.Show();
    }

    public void OnCloseSettingPanelMsg()
    {
        SettingPanel.Hide();
    }

    public void OnOpenInvitePanelMsg()
    {
        InvitePanel.Show();
    }

    public void OnCloseInvitePanelMsg()
    {
        InvitePanel.Hide();
    }
}
