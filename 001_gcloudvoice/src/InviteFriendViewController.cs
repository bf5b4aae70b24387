/*
 * Backs the friends window: it mirrors the player's friend list and friend invitor list into the
 * window, refreshing each through a callback attached on open and ended on close. Window events
 * become requests through PlayerCenterInvoker: inviting to the party match, deleting a friend,
 * answering an invitation and sending chat. Incoming chat arrives through AddChatRecord, which
 * keeps a record per sayer with unread counts that survive closing and reopening. _currentSelectID
 * and _isMatchChat hold the current chat choice, which selecting, sending and incoming chat all
 * read or change.
 */
using System.Collections.Generic;

public class InviteFriendViewController : ViewController
{
    /// <summary>
    /// Friend ID whose chat is shown and who receives sent messages; set to 0 by a background click
    /// or by choosing match chat.
    /// </summary>
    private ulong _currentSelectID;
    /// <summary>
    /// Set true when match chat is chosen and false when a friend is selected; decides whether sent
    /// text goes to ChatTo.
    /// </summary>
    private bool _isMatchChat;
    private VisualAsynCallback<ViReceiveDataNode, object> _inviteFriListCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
    private List<UIFriendStruct> _inviteFriList = new List<UIFriendStruct>();
    private VisualAsynCallback<ViReceiveDataNode, object> _friendListCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
    private List<UIFriendStruct> _friendList = new List<UIFriendStruct>();
    /// <summary>
    /// Chat history keyed by sayer ID and filled by AddChatRecord; closing the window keeps it, and
    /// only Destroy empties it.
    /// </summary>
    private Dictionary<ulong, UIChatRecord> _dicChatRecord = new Dictionary<ulong, UIChatRecord>();

    public UIInviteFriendWindow WindowScript
    {
        get { return GetScript<UIInviteFriendWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = typeof(UIInviteFriendWindow).Name;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        // Each list is filled from the current data before its callback is attached, so the window
        // is complete on open and later changes arrive through _OnInviteFriListUpdate and
        // _OnFriendListUpdate.
        UpdateInviteFriList();
        PlayerFriendList.Instance.Property.FriendInvitorList.CallbackList.Attach(_inviteFriListCallback, _OnInviteFriListUpdate);

        UpdateFriendList();
        UpdateMatchMember();
        PlayerFriendList.Instance.Property.FriendPropertyList.CallbackList.Attach(_friendListCallback, _OnFriendListUpdate);
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        // Ending both callbacks stops list refreshes while the window is closed; the next open
        // attaches them again.
        _friendListCallback.End();
        _inviteFriListCallback.End();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();

        WindowScript.OnSendFriendMsgCallback += _OnSendMsgCallback;
        WindowScript.OnInviteItemClickCallback += _OnInviteClickCallback;
        WindowScript.OnSelectMatchChatCallback += _OnSelectMatchChatCallback;
        WindowScript.OnSelectCallback += _OnSelectCallback;
        WindowScript.OnDeleteCallback += _OnDeleteCallback;
        WindowScript.OnWatchCallback += _OnWatchCallback;
        WindowScript.OnCheckDataCallback += _OnCheckDataCallback;
        WindowScript.OnApplyInviteCallback += _OnApplyInviteCallback;
        WindowScript.OnCancelInviteCallback += _OnCancelInviteCallback;
        WindowScript.OnBGClickCallback += _OnBGClickCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();

        WindowScript.OnSendFriendMsgCallback -= _OnSendMsgCallback;
        WindowScript.OnInviteItemClickCallback -= _OnInviteClickCallback;
        WindowScript.OnSelectMatchChatCallback -= _OnSelectMatchChatCallback;
        WindowScript.OnSelectCallback -= _OnSelectCallback;
        WindowScript.OnDeleteCallback -= _OnDeleteCallback;
        WindowScript.OnWatchCallback -= _OnWatchCallback;
        WindowScript.OnCheckDataCallback -= _OnCheckDataCallback;
        WindowScript.OnApplyInviteCallback -= _OnApplyInviteCallback;
        WindowScript.OnCancelInviteCallback -= _OnCancelInviteCallback;
        WindowScript.OnBGClickCallback -= _OnBGClickCallback;
    }

    public override void Destroy()
    {
        base.Destroy();

        _dicChatRecord.Clear();
    }

    #region Friend

    void _OnFriendListUpdate(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        UpdateFriendList();
    }

    private void UpdateFriendList()
    {
        // Rebuilds the list from scratch, with online friends first in enumeration order and
        // offline friends after them: for A offline, B online and C online the window gets B, C,
        // A.
        _friendList.Clear();

        var offlinelist = new List<UIFriendStruct>();
        //filter 
        var iter = PlayerFriendList.Instance.Property.FriendPropertyList.Array.GetEnumerator();
        while (iter.MoveNext())
        {
            var item = iter.Current;
            var info = item.Value.Property;

            var uiFriend = new UIFriendStruct(item.Key, ref info);
            if (uiFriend.State == FriendState.OffLine)
            {
                offlinelist.Add(uiFriend);
            }
            else
            {
                _friendList.Add(uiFriend);
            }
        }
        _friendList.AddRange(offlinelist);

        WindowScript.InitFriends(_friendList);
    }

    void _OnInviteFriListUpdate(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        UpdateInviteFriList();
    }

    private void UpdateInviteFriList()
    {
        _inviteFriList.Clear();

        int number = PlayerFriendList.Instance.Property.FriendInvitorList.Count;
        for (int index = 0; index < number; index++)
        {
            var node = PlayerFriendList.Instance.Property.FriendInvitorList[index];
            var info = (FriendInvitorProperty)node.Property;

            // The struct gets the list position as its ID rather than a player ID, so the first
            // invitor has ID 0.
            var uiFriend = new UIFriendStruct((ulong)index, ref info);
            _inviteFriList.Add(uiFriend);
        }

        WindowScript.InitInvite(_inviteFriList);
        // The red dot gets the invitor count, including zero.
        WindowScript.SetInviteRedDot(number);
    }

    #endregion Friend

    #region Invite Friend

    public void UpdateMatchMember()
    {
        // UpdateMatchMember is public, so it guards against a missing window script or party match
        // and leaves the team icons untouched in either case.
        if (WindowScript == null)
        { 
            return; 
        }

        if (PartyMatch.Instance == null)
        {
            return;
        }

        // One icon per party member, in member list order.
        List<uint> iconList = new List<uint>();
        int number = PartyMatch.Instance.Property.MemberList.Count;
        for (int index = 0; index < number; index++)
        {
            var node = PartyMatch.Instance.Property.MemberList[index];
            var info = (PartyMemberProperty)node.Property;

            iconList.Add(info.Icon);
        }

        WindowScript.InitTeamIcon(iconList);
    }

    void _OnInviteClickCallback(ulong Id)
    {
        PlayerCenterInvoker.InvitePartyMatchMember(Player.Instance, Id);
    }

    #endregion Invite Friend

    #region Chat

    public void ShowFriends()
    {
        WindowScript.ShowFriends(true);
    }
    void _OnBGClickCallback()
    {
        // Clears the friend selection and hides the friend panel; _isMatchChat keeps its value.
        _currentSelectID = 0;
        WindowScript.ShowFriends(false);
    }

    void _OnSelectCallback(ulong ID)
    {
        ReceiveDataFriendProperty friendInfo = null;
        UIChatRecord record = null;

        // An ID not in the friend list leaves the selection, the match chat and the chat view unchanged.
        if (PlayerFriendList.Instance.Property.FriendPropertyList.TryGetValue(ID, out friendInfo))
        {
            _isMatchChat = false;
            _currentSelectID = ID;
            List<UIChatContent> records = null;
            // A selected friend with a record has it marked read and the new count pushed to the
            // window; with no record, InitChats gets null.
            if(_dicChatRecord.TryGetValue(_currentSelectID, out record))
            {
                record.ResetUnReadCount();
                WindowScript.SetUnReadChatCount(_currentSelectID, record.UnReadCount);

                records = record.Contents;
            }

            WindowScript.InitChats(records);
            WindowScript.SetSelectFriend((string)friendInfo.NameAlias);
        }
    }

    void _OnDeleteCallback(ulong ID)
    {
        PlayerCenterInvoker.DelFriend(Player.Instance, ID);
    }

    void _OnWatchCallback(ulong ID)
    {
    }

    void _OnCheckDataCallback()
    {
    }

    void _OnApplyInviteCallback(ushort idx)
    {
        //接受
        PlayerCenterInvoker.FriendInvitedResponse(Player.Instance, idx, 1);
    }

    void _OnCancelInviteCallback(ushort idx)
    {
        //拒绝
        PlayerCenterInvoker.FriendInvitedResponse(Player.Instance, idx, 0);
    }

    void _OnSendMsgCallback(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        // The text passes through the word filter before it is sent.
        str = WordFilterInstance.Instance.Filter(str);
        if (_isMatchChat)
        {
        }
        else
        {
            PlayerCenterInvoker.ChatTo(Player.Instance, _currentSelectID, str);
        }
    }

    /// <summary>
    /// Records are keyed by sayer.ID and hold messages in arrival order; the first message for an
    /// ID creates its record.
    /// </summary>
    public void AddChatRecord(ref PlayerIdentificationProperty sayer, string content, bool isToSelf)
    {
        UIChatRecord record = null;
        if (_dicChatRecord.TryGetValue(sayer.ID, out record))
        {
            record.Add(new UIChatContent(ref sayer, content, isToSelf));
        }
        else
        {
            record = new UIChatRecord(new List<UIChatContent>());
            record.Add(new UIChatContent(ref sayer, content, isToSelf));

            _dicChatRecord[sayer.ID] = record;
        }

        // While shown, re-selecting the current ID refreshes the open chat and clears its unread
        // count, then SetUnReadChatCount updates the other badges.
        if (IsShow())
        {
            _OnSelectCallback(_currentSelectID);
            SetUnReadChatCount();
        }
    }

    void SetUnReadChatCount()
    {
        var iter = _dicChatRecord.GetEnumerator();
        while(iter.MoveNext())
        {
            var item = iter.Current;
            // The selected chat is skipped because selecting it has just reset its count, and
            // records with no unread messages are skipped so no zero count is pushed.
            if(item.Key == _currentSelectID)
            {
                continue;   
            }
            if(item.Value.UnReadCount <= 0)
            {
                continue;
            }
            WindowScript.SetUnReadChatCount(item.Key, item.Value.UnReadCount);
        }
    }
    #region SelectMatchChat

    void _OnSelectMatchChatCallback()
    {
        // Choosing match chat drops the friend selection first, so _currentSelectID is 0 even when
        // no party match exists.
        _isMatchChat = true;
        _currentSelectID = 0;

        if (PartyMatch.Instance == null)
        {
            return;
        }

        int number = PartyMatch.Instance.Property.MatchingList.Count;
        int maxNumber = (int)PartyMatch.Instance.Property.MaxMemberCount;
        // The title puts matching members over the maximum inside the team format string: 3
        // matching of 5 gives "(3/5)".
        string str = GameString.FOMAT_Team.Print(string.Format("({0}/{1})", number, maxNumber));
        WindowScript.InitChats(null);
        WindowScript.SetSelectFriend(str);
    }
    #endregion SelectMatchChat
    #endregion Chat

}
