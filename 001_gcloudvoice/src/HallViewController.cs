/*
 * Drives the play-game window. On open it fills the member list and syncs the party's match state.
 * It also counts unread mail for a red dot and follows mail-list changes until the window closes.
 * Window button events are wired in RegisterEventCallback and removed in UnregisterAllCallback;
 * each handler asks PlayerCenterInvoker to start or end matching, leave the party, remove a
 * member, or switch the hall model. _currentMatch is written only by MatchingState and
 * WaitMatchState, and it decides what the start button does.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The party's Matching value is cast straight to this enum, so the order matters: None is 0,
/// WaitMatch is 1, Matching is 2.
/// </summary>
public enum PlayGameState
{
    None,
    WaitMatch,
    Matching,
}

public class PlayGameViewController : ViewController
{
    public UIPlayGameWindow WindowScript
    {
        get { return GetScript<UIPlayGameWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_PlayGame;
        return base.Start();
    }

    /// <summary>
    /// Stays None until UpdateMatchState sees WaitMatch or Matching; while it is None the start
    /// button sends nothing.
    /// </summary>
    PlayGameState _currentMatch = PlayGameState.None;
    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        UpdateMatchMember();
        // The party's state may have come while the window was loading.
        if (PartyMatch.Instance != null)
        {
            UpdateMatchState();
        }

        UpdateMailList();
        // Attached after the first count so the red dot is already current; the subscription is
        // ended in PrepareForClose.
        PlayerMailbox.Instance.Property.MailList.CallbackList.Attach(_mailListCallback, _OnMailListUpdated);
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();

       // Stops mail updates from reaching this window once it is closing.
       _mailListCallback.End();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();

        WindowScript.OnStartMatchCallback += _OnStartMatchCallback;
        WindowScript.OnEnterRoomCallback += _OnEnterRoomCallback;
        WindowScript.OnEnterGuideCallback += _OnEnterGuideCallback;
        WindowScript.OnSelfLeaveClickCallback += _OnSelfLeaveClickCallback;
        WindowScript.OnPlayerQuitCallback += _OnPlayerQuitCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();

        WindowScript.OnStartMatchCallback -= _OnStartMatchCallback;
        WindowScript.OnEnterRoomCallback -= _OnEnterRoomCallback;
        WindowScript.OnEnterGuideCallback -= _OnEnterGuideCallback;
        WindowScript.OnSelfLeaveClickCallback -= _OnSelfLeaveClickCallback;
        WindowScript.OnPlayerQuitCallback -= _OnPlayerQuitCallback;
    }

    public void UpdateMatchMember()
    {
        if (WindowScript == null)
        {
            return;
        }

        // With no party, the list has one entry built from the player's own property, which that
        // constructor marks as self and leader.
        if (PartyMatch.Instance == null)
        {
            List<UIPlayerStruct> list = new List<UIPlayerStruct>();
            PlayerReceiveProperty property = Player.Instance.Property;
            UIPlayerStruct data = new UIPlayerStruct(0, ref property);
            list.Add(data);
            WindowScript.Init(list);
        }
        else
        {
            List<UIPlayerStruct> selfList = new List<UIPlayerStruct>();
            List<UIPlayerStruct> otherList = new List<UIPlayerStruct>();
            for (int i = 0, loopCount = PartyMatch.Instance.Property.MemberList.Count; i < loopCount; ++i)
            {
                PartyMemberProperty memberProperty = (PartyMemberProperty)PartyMatch.Instance.Property.MemberList[i].Property;
                UIPlayerStruct data = new UIPlayerStruct(i, ref memberProperty);
                if (data.IsSelf)
                {
                    selfList.Add(data);
                }
                else
                {
                    otherList.Add(data);
                }
            }
            // Puts the local player first and keeps the others in party order. For members [A,
            // self, B] the list becomes [self, A, B]; each entry still carries its original party
            // index as Idx.
            selfList.AddRange(otherList);
            WindowScript.Init(selfList);
        }
    }

    public void UpdateMatchState()
    {
        if (WindowScript == null)
        {
            return;
        }

        // Assumes a party exists, as PrepareWhenOpen checks. None or any unknown value leaves
        // _currentMatch unchanged.
        switch ((PlayGameState)PartyMatch.Instance.Property.Matching.Value)
        {
            case PlayGameState.Matching:
                MatchingState();
                break;
            case PlayGameState.WaitMatch:
                WaitMatchState();
                break;
            default:
                break;
        }
    }

    private VisualAsynCallback<ViReceiveDataNode, object> _mailListCallback = new VisualAsynCallback<ViReceiveDataNode, object>();

    private void _OnMailListUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        UpdateMailList();
    }

    private void UpdateMailList()
    {
        // Counts mails whose State is Unread. For example, three mails with two unread gives
        // SetMailRedDot(2).
        int unReadMailNum = 0;
        for (int i = 0, loopCount = PlayerMailbox.Instance.Property.MailList.Count; i < loopCount; ++i)
        {
            var mailDic = PlayerMailbox.Instance.Property.MailList[i].Property;
            MailProperty mail = (MailProperty)mailDic;
            if (mail.State == (int)ENUM_MailState.Unread)
            {
                ++unReadMailNum;
            }
        }
        WindowScript.SetMailRedDot(unReadMailNum);
    }

    private void _OnSelfLeaveClickCallback()
    {
        PlayerCenterInvoker.ExitPartyMatch(Player.Instance);
    }

    private void _OnPlayerQuitCallback(int idx)
    {
        if (PartyMatch.Instance == null)
        {
            return;
        }
        // Indices outside the member list are ignored, so the narrowing cast to ushort only sees
        // valid positions.
        if (idx >= PartyMatch.Instance.Property.MemberList.Count)
        {
            return;
        }
        PlayerCenterInvoker.DelPartyMatchMember(Player.Instance, (ushort)idx);
    }

    private void _OnEnterRoomCallback()
    {
        // Matching is ended before the view switches to the room model.
        PlayerCenterInvoker.EndPartyMatchMatching(Player.Instance);
        ViewControllerManager.ViewHallManager.EnterRoomModel();
    }

    private void _OnEnterGuideCallback()
    {
        PlayerCenterInvoker.EndPartyMatchMatching(Player.Instance);
        ViewControllerManager.ViewHallManager.EnterGuideModel();
    }

    private void _OnStartMatchCallback()
    {
        // WaitMatch starts matching and Matching ends it. The local state is not changed here; it
        // moves only when UpdateMatchState applies the party's reported value.
        switch (_currentMatch)
        {
            case PlayGameState.WaitMatch:
                PlayerCenterInvoker.StartPartyMatchMatching(Player.Instance);
                break;
            case PlayGameState.Matching:
                PlayerCenterInvoker.EndPartyMatchMatching(Player.Instance);
                break;
            default:
                break;
        }
    }

    private void MatchingState()
    {
        _currentMatch = PlayGameState.Matching;
        WindowScript.StartMatch();
    }

    private void WaitMatchState()
    {
        _currentMatch = PlayGameState.WaitMatch;
        WindowScript.StopMatch();
    }
}
