/*
 * Builds the post-match result screen from the player's stored game results. PrepareWhenOpen takes
 * one result entry and splits its member array into a red list and a blue list by position. It
 * then hands both lists, with the result property, to the window's Init. Every member struct on a
 * side refers to one GameFactionResult that collects all members added to that side.
 * RegisterEventCallback and UnregisterAllCallback attach and detach the window's three button
 * events in matching pairs.
 */
using UnityEngine;
using System.Collections.Generic;


public class GameAccountViewController : ViewController
{
    //临时用
    private int _dataIdx = 0;

    public GameAccountViewController()
    { 
    }

    public UIGameAccountWindow WindowScript
    {
        get
        {
            return GetScript<UIGameAccountWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_GameAccount;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        // Returns before touching the window when there is no entry at the index, for example an
        // empty result list, so Init is not called.
        if (_dataIdx >= Player.Instance.Property.GameResultList.Count)
        {
            return;
        }
        ReceiveDataGameResultProperty p = Player.Instance.Property.GameResultList.Array[_dataIdx].Property;
        int friendCount = (int) p.FactionMemberCount;
        List<GameAccountStruct> redGameData = new List<GameAccountStruct>();//红队数据
        List<GameAccountStruct> blueGameData = new List<GameAccountStruct>();//蓝队数组

        ReceiveDataPlayerGameResultMemberArrayProperty receiveData = p.Array;

        GameFactionResult redFaction = new GameFactionResult();
        GameFactionResult blueFaction = new GameFactionResult();
        for (int i = 0; i < receiveData.GetLength(); i++)
        {
            GameAccountStruct gameAccountData = new GameAccountStruct();
            gameAccountData.Idx = i;
            gameAccountData.IsMvp = false;
            // Flags the member whose index equals the result's Leader value.
            gameAccountData.IsSelf = (int) p.Leader == i;
            PlayerGameResultMemberProperty memberData = receiveData[i].Member.Data;
            gameAccountData.property = memberData;
            // Members with an index below FactionMemberCount go to red and the rest to blue: with
            // a count of 5 and 10 members, indices 0 to 4 are red and 5 to 9 are blue.
            if (i < friendCount)
            {
                // Each red struct points at this same object, so its totals include every red
                // member added so far.
                gameAccountData.FactionResult = redFaction;
                redFaction.AddData(ref memberData);
                redGameData.Add(gameAccountData);
            }
            else
            {
                gameAccountData.FactionResult = blueFaction;
                blueFaction.AddData(ref memberData);
                blueGameData.Add(gameAccountData);
            }
        }

        WindowScript.Init(redGameData, blueGameData, p);
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnAddFriendCallback += new UIDelegate.Dele<ulong>(_OnAddFriendCallback);
        WindowScript.OnReportPlayerCallback += new UIDelegate.Dele<ulong>(_OnReportPlayerCallback);
        WindowScript.OnSaveVedioCallback += new UIDelegate.Dele(_OnSaveVedioCallback);
    }


    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        // Removing with a freshly created delegate works because delegates compare equal by target
        // and method.
        WindowScript.OnAddFriendCallback -= new UIDelegate.Dele<ulong>(_OnAddFriendCallback);
        WindowScript.OnReportPlayerCallback -= new UIDelegate.Dele<ulong>(_OnReportPlayerCallback);
        WindowScript.OnSaveVedioCallback -= new UIDelegate.Dele(_OnSaveVedioCallback);
    }
    
    void _OnAddFriendCallback(ulong ID)
    { 
    }
    void _OnReportPlayerCallback(ulong ID)
    { 
    }
    void _OnSaveVedioCallback()
    { 
    }
}
