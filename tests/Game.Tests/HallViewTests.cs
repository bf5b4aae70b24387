using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static UiTestSupport;

// Issue 15: the login group's create-role window, the global windows and the hall's windows open from the program's
// start on their shipped prefabs, and clicks on their buttons reach the handlers the prefabs join them to.
public class HallViewTests : GameTest
{
    // Job 8: the account of a login without a role opens the create-role window in place of the login window; its
    // random button asks the server for a name, which fills the input, and its create button sends that name.
    [Fact]
    public void CreateRoleButtonsAskForANameAndCreateTheRole()
    {
        using LobbyServer server = Login();
        server.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, LobbyServer.ACCOUNT_ID, 1, null);
        GameObject create = Open(UIResourceName.WIN_CreatePlayer);
        Assert.Null(StartTestSupport.Window(UIResourceName.WIN_Login));

        Click(Find(create, "RandomButton"));
        server.ReceiveCall((ushort)AccountCenterMethod.METHOD_0_RandomName, LobbyServer.ACCOUNT_ID);
        server.Send((ushort)AccountClientMethod.METHOD_0_OnRoleName, OS => { OS.Append(1u); OS.Append("Hero"); });
        Assert.Equal("Hero", create.GetComponent<UICreatePlayerWindow>().PlayerNameInput.value);
        Click(Find(create, "CreateButton"));
        ViSerializer<CreateRoleProperty>.Read(server.ReceiveCall((ushort)AccountCenterMethod.METHOD_1_CreateRole, LobbyServer.ACCOUNT_ID), out CreateRoleProperty role);
        Assert.Equal("Hero", role.NameAlias);
    }

    // Job 6 and 20: the queued message boxes take their turns through the box's buttons, each showing the buttons it
    // has callbacks for; the center message shows its text; the web window loads its page (from this machine), then
    // the page typed in its input on its go button, and its close button closes it.
    [Fact]
    public void GlobalWindowsShowMessagesAndTheWebWindowBrowsesAndCloses()
    {
        StartTestSupport.Login();
        GlobalViewControllerManager global = ViewControllerManager.ViewGlobalManager;
        var calls = new List<string>();
        global.ShowMessageBox("t1", "first", Callback.Make(() => calls.Add("apply")));
        global.ShowMessageBox("t2", "second", null, Callback.Make(() => calls.Add("cancel")));
        GameObject box = Open(UIResourceName.WIN_MessageBox);
        Assert.Equal("first", box.GetComponent<UIMessageBoxWindow>().Text.text);
        Assert.False(Find(box, "Box/BtnCancel").activeSelf);
        Click(Find(box, "Box/BtnApply"));
        Assert.Equal("second", box.GetComponent<UIMessageBoxWindow>().Text.text);
        Assert.False(Find(box, "Box/BtnApply").activeSelf);
        Click(Find(box, "Box/BtnCancel"));
        Assert.Equal(new[] { "apply", "cancel" }, calls);
        Assert.False(box.activeSelf);

        global.GetViewController<CenterMessageViewController>().Open();
        UICenterMessageWindow center = Open(UIResourceName.WIN_CenterMsg).GetComponent<UICenterMessageWindow>();
        global.AddTweenPosText("hello", "ffffff", 1f);
        Assert.Contains("hello", center.TweenCenterMsg.text);

        string host = "localhost:" + FreePort();
        using var server = new HttpListener();
        server.Prefixes.Add("http://" + host + "/");
        server.Start();
        global.OpenWebView(host + "/first");
        GameObject web = Open(UIResourceName.WIN_Web);
        Assert.Equal("/first", Request(server));
        Find(web, "URLInput").GetComponent<UIInput>().value = host + "/second";
        Click(Find(web, "GoButton"));
        Assert.Equal("/second", Request(server));
        Click(Find(web, "CloseButton"));
        Assert.False(web.activeSelf);
    }

    // Jobs 10, 13 and 18: the player opens the hall. Daily sign's close takes the login reward; the play window's
    // invite button opens the friend list, whose friend item selects the chat that the send button sends to and
    // whose delete toggle shows the delete button; a menu button opens its window in the play window's place and
    // the top bar's close button returns to it; the room and guide buttons switch modes and their exits switch back.
    [Fact]
    public void HallWindowsNavigateChatAndTakeTheLoginReward()
    {
        using LobbyServer server = Login();
        var list = new Dictionary<ulong, FriendProperty> { [9] = new FriendProperty { NameAlias = "Pal" } };
        server.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, LobbyServer.FRIENDS_ID, 6, OS => { ViSerializer<FriendProperty>.Append(OS, list); OS.AppendPacked(0); });
        server.EnterHall(new PlayerProperty { LoginActivityProperty = new LoginActivityProperty { LoginDayCount = 1 } });
        GameObject sign = Open(UIResourceName.WIN_DailySign), top = Open(UIResourceName.WIN_TopMoney), play = Open(UIResourceName.WIN_PlayGame);
        GameObject friends = Open(UIResourceName.WIN_InviteFriend);

        Click(Find(sign, "CloseButton"));
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_109_TakeLoginReward, LobbyServer.PLAYER_ID);
        Assert.False(sign.activeSelf);

        Click(Find(play, "InviteButton"));
        Assert.True(Find(friends, "FriendNormalShow").activeSelf);
        UIPlayerInviteItem pal = friends.GetComponent<UIInviteFriendWindow>().InviteFriendPanel.ItemList[0];
        Click(pal.gameObject);
        Assert.Equal("Pal", friends.GetComponent<UIInviteFriendWindow>().CurrentSelectName.text);
        Find(friends, "FriendNormalShow/FriendChatPanel/ChatInput").GetComponent<UIInput>().value = "hi";
        Click(Find(friends, "FriendNormalShow/FriendChatPanel/SendButton"));
        ViIStream IS = server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_118_ChatTo, LobbyServer.PLAYER_ID);
        IS.Read(out ulong to);
        Assert.Equal(9ul, to);
        Click(Find(friends, "FriendNormalShow/InviteFriendPanel/DeleteToggle"));
        Assert.True(pal.DeleteFriendBtn.activeSelf);
        Click(pal.DeleteFriendBtn);
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_24_DelFriend, LobbyServer.PLAYER_ID).Read(out ulong deleted);
        Assert.Equal(9ul, deleted);
        Click(Find(friends, "FriendNormalShow/BG"));
        Assert.False(Find(friends, "FriendNormalShow").activeSelf);

        Click(Find(play, "Menu/1"));
        Assert.False(play.activeSelf);
        Click(Find(top, "CloseBtn"));
        Assert.True(play.activeSelf);

        Click(Find(play, "RoomButton"));
        GameObject room = Open(UIResourceName.WIN_CustomMode);
        Assert.False(play.activeSelf);
        Click(Find(room, "AddTopAIBtn"));
        Assert.True(Find(room, "Top/0/AI").activeSelf);
        Click(Find(room, "LookRoom"));
        Transform rooms = Find(room, "RoomPanel/RoomGrid").transform;
        Assert.Equal(3, rooms.childCount);
        Click(rooms.GetChild(0).gameObject);
        Assert.False(Find(room, "RoomPanel").activeSelf);
        Click(Find(room, "ExitRoom"));
        Assert.True(play.activeSelf);
        Assert.False(room.activeSelf);

        Click(Find(play, "GuideButton"));
        GameObject guide = Open(UIResourceName.WIN_GameGuide);
        Click(Find(guide, "ExitGuide"));
        Assert.True(play.activeSelf);
        Assert.False(guide.activeSelf);
    }

    // Job 11: in a party the play window's start button starts matching, which opens the matching window whose
    // cancel ends it; a member's quit button removes that member and the leave button leaves the party; the room
    // of a found match opens the match window, whose accept and cancel buttons answer the ready check.
    [Fact]
    public void MatchWindowsStartMatchingAndAnswerTheReadyCheck()
    {
        using LobbyServer server = Login();
        Friends(server);
        server.EnterHall(new PlayerProperty());
        GameObject play = Open(UIResourceName.WIN_PlayGame);
        var party = new PartyMatchProperty { Leader = new PlayerIdentificationProperty { ID = LobbyServer.PLAYER_ID }, MemberList = new List<PartyMemberProperty>
            { new PartyMemberProperty { Identification = new PlayerIdentificationProperty { ID = LobbyServer.PLAYER_ID } },
              new PartyMemberProperty { Identification = new PlayerIdentificationProperty { ID = 9 } } } };
        server.Enter(ViRPCExecerManager.OTHER_ENTITY_ENTER, LobbyServer.PARTY_ID, 4, party.Write);
        ushort matching = Lobby.Slot(PartyMatch.Instance.Property, PartyMatch.Instance.Property.Matching);
        server.Update(4, matching, OS => OS.Append((byte)PlayGameState.WaitMatch));

        Click(Find(play, "StartMatch"));
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_72_StartPartyMatchMatching, LobbyServer.PLAYER_ID);
        server.Update(4, matching, OS => OS.Append((byte)PlayGameState.Matching));
        Click(Find(Open(UIResourceName.WIN_Matching), "CancelMatching"));
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_73_EndPartyMatchMatching, LobbyServer.PLAYER_ID);

        Click(Find(play, "Players/1/QuitBtn"));
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_62_DelPartyMatchMember, LobbyServer.PLAYER_ID).Read(out ushort quit);
        Assert.Equal(1, quit);
        Click(Find(play, "LeaveButton"));
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_54_ExitPartyMatch, LobbyServer.PLAYER_ID);

        var ready = new List<SpaceMatchReadyProperty> { new SpaceMatchReadyProperty(), new SpaceMatchReadyProperty() };
        server.Enter(ViRPCExecerManager.OTHER_ENTITY_ENTER, LobbyServer.ROOM_ID, 5, new GameRoomProperty { GameID = 77, MatchReadyList = ready }.Write);
        GameObject match = Open(UIResourceName.WIN_Match);
        Click(Find(match, "Accept"));
        ReadState(server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_74_SetMatchMemberState, LobbyServer.PLAYER_ID), out ulong game, out byte accept);
        Assert.Equal((77ul, (byte)1), (game, accept));
        // The server's answer to the accept frees the call, as the game allows one call of a method at a time.
        server.Send(ViRPCExecerManager.ENTITY_ACK, OS => { OS.Append(2u); OS.Append((ushort)PlayerCenterMethod.METHOD_74_SetMatchMemberState); });
        Click(Find(match, "Cancel"));
        ReadState(server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_74_SetMatchMemberState, LobbyServer.PLAYER_ID), out game, out accept);
        Assert.Equal((77ul, (byte)0), (game, accept));
        Assert.False(match.activeSelf);
    }

    // Jobs 13, 15 and 17: the hall's pop-ups. The friend list's add button opens the add-friend panel whose apply
    // sends the name; the icon panel's icons pick the icon that apply sets; the reward box's OK runs its callback; the
    // hero preview's buy button buys the shown skin; the hero picker's close button closes it; the mini chat's send
    // button shows the line, and its input keeps to its length.
    [Fact]
    public void HallPopUpsSendTheirChoices()
    {
        using LobbyServer server = Login();
        Friends(server);
        server.EnterHall(new PlayerProperty { NameAlias = "Me" });
        GameObject friends = Open(UIResourceName.WIN_InviteFriend);
        HallViewControllerManager hall = ViewControllerManager.ViewHallManager;

        Click(Find(friends, "FriendNormalShow/AddFriend"));
        GameObject modify = Open(UIResourceName.WIN_ModifyIcon);
        Assert.True(Find(modify, "FriendPanel").activeSelf);
        Find(modify, "FriendPanel/InputFriend").GetComponent<UIInput>().value = "Pal";
        Click(Find(modify, "ApplyButton"));
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_33_FriendInvite, LobbyServer.PLAYER_ID).Read(out string name);
        Assert.Equal("Pal", name);
        Assert.False(modify.activeSelf);
        hall.OpenModifyWin(ModifyType.ModifyPlayerIcon);
        Click(Find(modify, "IconPanel/IconRoot").transform.Find("2").gameObject);
        Click(Find(modify, "ApplyButton"));
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_20_SetIcon, LobbyServer.PLAYER_ID).Read(out ushort icon);
        Assert.Equal(2, icon);

        bool claimed = false;
        hall.OpenRewardBox("Gift", "text", new List<ItemCountProperty>(), Callback.Make(() => claimed = true));
        GameObject reward = Open(UIResourceName.WIN_RewardBox);
        Click(Find(reward, "OkButton"));
        Assert.True(claimed);
        Assert.False(reward.activeSelf);

        hall.OpenHeroShow(10010, null);
        Click(Find(Open(UIResourceName.WIN_HeroShow), "BuyButton"));
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_101_BuyItem, LobbyServer.PLAYER_ID).Read(out uint skin);
        Assert.Equal(10010u, skin);

        hall.OpenGetHero(id => { });
        GameObject picker = Open(UIResourceName.WIN_GetHero);
        Click(Find(picker, "CloseBtn"));
        Assert.False(picker.activeSelf);

        hall.GetViewController<MiniChatViewController>().Open();
        GameObject chat = Open(UIResourceName.WIN_MiniChat);
        UIInput input = Find(chat, "MiniChatPanel/ChatInput").GetComponent<UIInput>();
        input.value = new string('a', 25);
        Assert.Equal(20, input.value.Length);
        input.value = "hello";
        Click(Find(chat, "SendButton"));
        Assert.Equal("hello", Find(chat, "MiniChatPanel/ChatItemRoot").GetComponentInChildren<ChatEmojiScript>().TextLabel.text);
    }

    // Job 12's custom room: a player dragged onto an empty seat moves there through the window's controller, and the
    // master mark goes with it; dropped on a computer's seat, it goes back where it came from.
    [Fact]
    public void DraggedPlayerMovesToTheSeatItIsDroppedOn()
    {
        using LobbyServer server = Login();
        Friends(server);
        server.EnterHall(new PlayerProperty());
        Click(Find(Open(UIResourceName.WIN_PlayGame), "RoomButton"));
        UICustomModeWindow room = Open(UIResourceName.WIN_CustomMode).GetComponent<UICustomModeWindow>();
        PlayerReceiveProperty self = Player.Instance.Property;   // the room is a UI mock: nothing seats the player yet
        room.AddPlayer(new UIPlayerStruct(0, ref self));
        Click(Find(room.gameObject, "AddBottomAIBtn"));
        InviteDragDropContainer first = room.TopContainerList[0], empty = room.TopContainerList[1], ai = room.BottomContainerList[0];
        GameObject player = first.TargetPlayer;

        Drag(player, empty.gameObject);
        Assert.Same(player, empty.TargetPlayer);
        Assert.Same(empty.transform, player.transform.parent);
        Assert.True(empty.IsMaster && empty.IsHasPlayer);
        Assert.False(first.IsMaster || first.IsHasPlayer);
        Assert.Equal("player_master", empty.PlayerFrame.spriteName);

        Drag(player, ai.gameObject);
        Assert.Same(empty.transform, player.transform.parent);
        Assert.Same(player, empty.TargetPlayer);
        Assert.True(ai.IsAIPlayer && ai.AIRoot.activeSelf);
    }

    static void Drag(GameObject item, GameObject onto)
    {
        Send(item, "OnDragStart", null);
        Send(item, "OnDrag", new Vector2(0f, -100f));
        UICamera.hoveredObject = onto;
        Send(onto, "OnDragOver", item);
        Send(item, "OnDragEnd", null);
        UICamera.hoveredObject = null;
    }

    // The program's start to the login window, then the login through its button to this test's base server (the
    // shipped server row pointed at its port), which moves the link to its reconnect address as the login server does.
    static LobbyServer Login()
    {
        GameObject login = StartTestSupport.Login().gameObject;
        LobbyServer server = new LobbyServer();
        ViSealedDB<ServerConfigViewStruct>.GetData(10).BasePort = server.Port;
        Find(login, "LoginInput").GetComponent<UIInput>().value = "tester";
        Click(Find(login, "LoginButton"));
        server.Accept();
        server.Send(ViRPCExecerManager.RECONNECT, OS => { OS.Append("127.0.0.1"); OS.Append(server.Port); });
        server.Accept();
        return server;
    }

    // The player's friend list (the hall's friend window reads it), empty, as the base server sends it before the player.
    static void Friends(LobbyServer server)
    {
        server.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, LobbyServer.FRIENDS_ID, 6, OS => { ViSerializer<FriendProperty>.Append(OS, new Dictionary<ulong, FriendProperty>()); OS.AppendPacked(0); });
    }

    // Runs the frames that load a window's prefab until the window shows.
    static GameObject Open(string name)
    {
        StartTestSupport.RunUntil(() => StartTestSupport.Window(name) != null);
        return StartTestSupport.Window(name);
    }

    static GameObject Find(GameObject window, string path)
    {
        return window.transform.Find(path).gameObject;
    }

    static void ReadState(ViIStream IS, out ulong game, out byte accept)
    {
        IS.Read(out game);
        IS.Read(out accept);
    }

    // Waits for the web view's request, answers it with an empty page and returns its path.
    static string Request(HttpListener server)
    {
        Task<HttpListenerContext> request = server.GetContextAsync();
        Assert.True(request.Wait(60000));
        request.Result.Response.Close();
        return request.Result.Request.Url.AbsolutePath;
    }

    static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }
}
