/*
 * Builds a friends-and-invites window out of child panels and turns user clicks into calls on
 * whatever delegates other code has assigned to the public callback fields. Friend, chat, invite
 * and team-icon data is pushed in from outside and fanned out to the invite panel, the chat panel,
 * the apply-invite panel and the small avatar slots. The window switches between a compact mini
 * view and a full normal view. Initialize must run first so every child panel and slot is set up,
 * and it leaves the window in the mini view.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UIInviteFriendWindow : UIBaseWindow
{
    public UIDelegate.Dele<string> OnSendFriendMsgCallback;
    public UIDelegate.Dele OnSelectMatchChatCallback;
    public UIDelegate.Dele<UInt64> OnSelectCallback;
    public UIDelegate.Dele<UInt64> OnDeleteCallback;
    public UIDelegate.Dele<UInt64> OnWatchCallback;
    public UIDelegate.Dele OnCheckDataCallback;
    public UIApplyInvitePanel ApplyInvitePanel;
    public UIRedDot ApplyInviteDot;
    public UIDelegate.Dele<UInt16> OnApplyInviteCallback;
    public UIDelegate.Dele<UInt16> OnCancelInviteCallback;
    public UIDelegate.Dele<UInt64> OnInviteItemClickCallback;
    public UIDelegate.Dele OnBGClickCallback;

    /// <summary>
    /// Compact avatar slots for the mini view; InitFriends fills them from the start of the friend
    /// list and hides any left over.
    /// </summary>
    public UIMiniFriendItem[] MiniFriendItems;
    

    public GameObject FriendMiniShow;
    public GameObject FriendNormalShow;
    public UILabel  CurrentSelectName;
    public UIInviteFriendPanel InviteFriendPanel;
    public ChatDialogPanel FriendChatPanel;
   
    /// <summary>
    /// Starts collapsed, with the normal view hidden and the mini view shown. The chat panel is
    /// given a chat length of 50 right after its own Initialize, and base.Initialize runs only
    /// after all children are ready.
    /// </summary>
    public override void Initialize()
    {
        InitSpriteIcon();

        FriendNormalShow.SetActive(false);
        FriendMiniShow.SetActive(true);

        FriendChatPanel.Initialize();
        FriendChatPanel.InitChatLen(50);
        InviteFriendPanel.Initialize();

        ApplyInvitePanel.Initialize();
        ApplyInviteDot.Initialize();
        base.Initialize();
    }

    void InitSpriteIcon()
    {
        for (int i = 0; i < MiniFriendItems.Length; ++i)
        {
            MiniFriendItems[i].Initialize();
        }
    }
    /// <summary>
    /// Each handler of this form passes its argument on only when a delegate is assigned, so an
    /// unwired event does nothing.
    /// </summary>
    public void OnSelectMsg( UInt64 ID)
    {
        if (OnSelectCallback != null)
        {
            OnSelectCallback(ID);
        }
    }

    public void OnSelectMatchChatMsg()
    {
        if (OnSelectMatchChatCallback != null)
        {
            OnSelectMatchChatCallback();
        }
    }
    public void OnDeleteMsg(UInt64 ID)
    {
        if (OnDeleteCallback != null)
        {
            OnDeleteCallback(ID);
        }
    }

    public void OnWatchMsg(UInt64 ID)
    {
        if (OnWatchCallback != null)
        {
            OnWatchCallback(ID);
        }
    }
    public void OnCheckDataMsg()
    {
        if (OnCheckDataCallback != null)
        {
            OnCheckDataCallback();
        }
    }
    public void OnBGClickMsg()
    {
        if (OnBGClickCallback != null)
        {
            OnBGClickCallback();
        }
    }
    public void OnInviteItemClickMsg(UInt64 idx)
    {
        if (OnInviteItemClickCallback != null)
        {
           OnInviteItemClickCallback(idx);
        }
    }
    public void OnApplyInviteMsg(UInt16 idx)
    {
        if (OnApplyInviteCallback != null)
        {
            OnApplyInviteCallback(idx);
        }
    }

    public void OnCancelInviteMsg(UInt16 idx)
    {
        if (OnCancelInviteCallback != null)
        {
            OnCancelInviteCallback(idx);
        }
    }

    public void OnDeleteBtnClickMsg(bool isOpen)
    {
        InviteFriendPanel.SetDeleteBtnState(isOpen);
    }

    /// <summary>
    /// Clicking the mini view expands to the normal view, and ShowFriends also hides any open chat.
    /// </summary>
    public void OnMiniFriendClickMsg()
    {
        ShowFriends(true);
    }

    /// <summary>
    /// Sends the chat panel's current input text to the callback; the input is not cleared here.
    /// </summary>
    public void OnSendMsgMsg()
    {
        if (OnSendFriendMsgCallback != null)
        {
            OnSendFriendMsgCallback(FriendChatPanel.GetInput());
        }
    }

    public void OnOpenInviteMsg()
    {
        InviteFriendPanel.Show();
    }

    public void OnAddBtnClickMsg()
    {
        ViewControllerManager.ViewHallManager.OpenModifyWin(ModifyType.AddFriend, null);
    }
        /// <summary>
        /// Opens the chat panel again, which ShowFriends hides on every view switch.
        /// </summary>
        public void SetSelectFriend(string playerName)
    {
        CurrentSelectName.text = playerName;
        FriendChatPanel.Show();
    }

    /// <summary>
    /// The count goes to the invite panel and to every mini slot whose ID equals friendID; if no
    /// slot matches, the mini view is left unchanged.
    /// </summary>
    public void SetUnReadChatCount( UInt64 friendID ,int count )
    {
        InviteFriendPanel.SetUnReadChatCount(friendID, count);
        for (int i = 0; i < MiniFriendItems.Length; ++i)
        {
            if(MiniFriendItems[i].ID==friendID)
            {
                MiniFriendItems[i].UpdateDot(count);
            }
        }
    }

    /// <summary>
    /// true shows the normal view and false the mini view; the chat panel is hidden either way.
    /// </summary>
    public void ShowFriends(bool isNormal)
    {
        FriendNormalShow.SetActive(isNormal);
        FriendMiniShow.SetActive(!isNormal);
        FriendChatPanel.Hide();
    }

    public void InitTeamIcon(List<UInt32> iconList )
    {
        InviteFriendPanel.SetIcons(iconList);
    }

    /// <summary>
    /// Pairs slots with players in order. With 5 slots and 3 players, slots 0–2 get players 0–2 and
    /// slots 3–4 are hidden; players beyond the slot count appear only in InviteFriendPanel.
    /// </summary>
    public void InitFriends(List<UIFriendStruct> players)
    {
        InviteFriendPanel.Init(players);

        int idx = 0 ;
        for (idx = 0; idx < MiniFriendItems.Length && idx < players.Count; idx++)
        {
            MiniFriendItems[idx].Init(players[idx]);
        }

        // idx carries on from the loop above, so only the slots that got no player are hidden.
        for (; idx < MiniFriendItems.Length; idx++)
        {
            MiniFriendItems[idx].Hide();
        }
    }

    public void InitChats(List<UIChatContent> contents)
    {
        FriendChatPanel.InitChats(contents);
    }

    public void InitInvite(List<UIFriendStruct> inviteFriends)
    {
        ApplyInvitePanel.Init(inviteFriends);

    }

    public void SetInviteRedDot(int count)
    {
        ApplyInviteDot.UpdateDot(count);
    }
}
