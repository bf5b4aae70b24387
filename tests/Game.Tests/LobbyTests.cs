using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LobbyTests : GameTest
{
    [Fact]
    public void Job7_LoginReachesTheRowsServerAndLogsInAtTheReconnectAddress()
    {
        using LobbyServer server = Lobby.Login("tester");
        ViIStream IS = server.Receive();
        IS.Read(out byte entityType);
        IS.Read(out ushort funcID);
        IS.Read(out ulong version);
        IS.Read(out string content);
        Assert.Equal((0, 60009, SYVELIOVersion.ID), (entityType, funcID, version));
        Assert.Equal("?userName=tester&serverId=10&isAdult=1", content);
    }

    [Fact]
    public void Job7_ALostBaseLinkShowsAMessageBoxWhoseOkReturnsToLogin()
    {
        using LobbyServer server = Lobby.Login("tester");
        UIMessageBoxWindow box = UiTestSupport.Window<UIMessageBoxWindow>();
        Player player = server.EnterHall(new PlayerProperty());
        server.Link.Client.LingerState = new System.Net.Sockets.LingerOption(true, 0);
        server.Link.Close();
        PlayerCenterInvoker.Ping(player, 0);
        Lobby.Until(() => box.IsShow());
        box.BtnYesClickMsg();
        Assert.True(ViewControllerManager.ViewLoginManager.GetViewController<LoginViewController>().IsShow());
        Assert.Null(Player.Instance);
    }

    [Fact]
    public void Job8_AccountOpensCreateRoleThatTakesTheRandomNameAndCreatesTheRole()
    {
        using LobbyServer server = Lobby.Login("tester");
        UICreatePlayerWindow window = UiTestSupport.Window<UICreatePlayerWindow>();
        server.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, LobbyServer.ACCOUNT_ID, 1, null);
        Assert.True(window.IsShow());

        window.OnRandomBtnClickMsg();
        server.ReceiveCall((ushort)AccountCenterMethod.METHOD_0_RandomName, LobbyServer.ACCOUNT_ID);
        server.Send((ushort)AccountClientMethod.METHOD_0_OnRoleName, OS => { OS.Append(1u); OS.Append("Hero"); });
        Assert.Equal("Hero", window.PlayerNameInput.value);

        window.OnCreatePlayerMsg();
        ViIStream IS = server.ReceiveCall((ushort)AccountCenterMethod.METHOD_1_CreateRole, LobbyServer.ACCOUNT_ID);
        ViSerializer<CreateRoleProperty>.Read(IS, out CreateRoleProperty role);
        Assert.Equal("Hero", role.NameAlias);
    }

    [Fact]
    public void Job10_PlayerEntersWithItsPropertiesAndOpensTheHall()
    {
        using LobbyServer server = Lobby.Login("tester");
        UITopMoneyWindow money = UiTestSupport.Window<UITopMoneyWindow>();
        Player player = server.EnterPlayer(new PlayerProperty { GUName = "Hero", JinBi = 1200 });
        Assert.Same(player, ViEntityManager.Find(LobbyServer.PLAYER_ID));
        Assert.Equal("Hero", player.Name);
        ViIStream IS = server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_53_CreatePartyMatch, LobbyServer.PLAYER_ID);
        IS.Read(out byte mode);
        Assert.Equal((byte)PvpMode.PVEPrimary, mode);
        Assert.True(money.IsShow());
        Assert.Equal("1200", money.JinBi.text);
    }

    [Fact]
    public void Job11_PartyStartsMatchingAndTheReadyCheckAcceptsTheRoom()
    {
        using LobbyServer server = Lobby.Login("tester");
        UIPlayGameWindow play = UiTestSupport.Window<UIPlayGameWindow>();
        UIMatchWindow match = UiTestSupport.Window<UIMatchWindow>();
        server.EnterHall(new PlayerProperty());
        server.Enter(ViRPCExecerManager.OTHER_ENTITY_ENTER, LobbyServer.PARTY_ID, 4, new PartyMatchProperty().Write);
        ushort matching = Lobby.Slot(PartyMatch.Instance.Property, PartyMatch.Instance.Property.Matching);
        server.Update(4, matching, OS => OS.Append((byte)PlayGameState.WaitMatch));
        play.OnStartMatchMsg();
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_72_StartPartyMatchMatching, LobbyServer.PLAYER_ID);
        server.Update(4, matching, OS => OS.Append((byte)PlayGameState.Matching));
        Assert.Equal(GameString.FOMAT_Cancel, play.ReadyButtonDes.text);

        var ready = new List<SpaceMatchReadyProperty> { new SpaceMatchReadyProperty(), new SpaceMatchReadyProperty() };
        server.Enter(ViRPCExecerManager.OTHER_ENTITY_ENTER, LobbyServer.ROOM_ID, 5, new GameRoomProperty { GameID = 77, MatchReadyList = ready }.Write);
        Assert.True(match.IsShow());
        match.OnAcceptClickMsg();
        ViIStream IS = server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_74_SetMatchMemberState, LobbyServer.PLAYER_ID);
        IS.Read(out ulong gameID);
        IS.Read(out byte accept);
        Assert.Equal((77ul, (byte)1), (gameID, accept));

        GameRoomReceiveProperty room = GameRoom.Instance.Property;
        ushort list = Lobby.Slot(room, room.MatchReadyList), flag = Lobby.Slot(room.MatchReadyList[1].Property, room.MatchReadyList[1].Property.Ready);
        server.Update(5, list, OS => { OS.Append(ViReceiveDataArray<ReceiveDataSpaceMatchReadyProperty, SpaceMatchReadyProperty>.MOD); OS.AppendPacked(1); OS.Append(flag); OS.Append((byte)1); });
        Assert.Equal("1/2", match.PlayerReadyLabel.text);
        server.Send(ViRPCExecerManager.ENTITY_LEAVE, OS => OS.Append(5u));
        Assert.Null(GameRoom.Instance);
        Assert.Null(ViEntityManager.Find(LobbyServer.ROOM_ID));
    }

    [Fact]
    public void Job13_FriendChatGoesToTheSelectedFriendAndTheEchoShowsInTheDialog()
    {
        using LobbyServer server = Lobby.Login("tester");
        UIInviteFriendWindow friends = Lobby.Window<UIInviteFriendWindow>();
        UiTestSupport.Add<ChatEmojiScript>(friends.FriendChatPanel.ChatRightTemplate);
        friends.FriendChatPanel.EmojiIconTemplate.AddComponent<UISprite>().atlas = friends.gameObject.AddComponent<UIAtlas>();
        var list = new Dictionary<ulong, FriendProperty> { [9] = new FriendProperty { NameAlias = "Pal" } };
        server.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, LobbyServer.FRIENDS_ID, 6, OS => { ViSerializer<FriendProperty>.Append(OS, list); OS.AppendPacked(0); });
        server.EnterHall(new PlayerProperty());
        friends.OnSelectMsg(9);
        Assert.Equal("Pal", friends.CurrentSelectName.text);

        friends.FriendChatPanel.ChatInput.value = "hi";
        friends.OnSendMsgMsg();
        ViIStream IS = server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_118_ChatTo, LobbyServer.PLAYER_ID);
        IS.Read(out ulong to);
        IS.Read(out string text);
        Assert.Equal((9ul, "hi"), (to, text));
        server.Send((ushort)PlayerClientMethod.METHOD_1_OnSelfChatTo, OS => { OS.Append(2u); ViSerializer<PlayerIdentificationProperty>.Append(OS, new PlayerIdentificationProperty { ID = 9 }); OS.Append("hi"); });
        Assert.Equal("hi", friends.FriendChatPanel.ChatItemRoot.GetComponentInChildren<ChatEmojiScript>().TextLabel.text);
    }

    [Fact]
    public void Job14_HallMenuOpensTheGuildWhoseCreateIsLocalAndBackReturnsToTheMatchScreen()
    {
        using LobbyServer server = Lobby.Login("tester");
        UIPlayGameWindow play = UiTestSupport.Window<UIPlayGameWindow>();
        UITopMoneyWindow top = UiTestSupport.Window<UITopMoneyWindow>();
        UISociatyWindow guild = UiTestSupport.Window<UISociatyWindow>();
        List<GameObject> panels = guild.SociatyPanel.SociatyPanelList;
        panels.AddRange(new[] { new GameObject(), new GameObject(), new GameObject() });
        server.EnterHall(new PlayerProperty());
        play.OnMenuClickMsg(new GameObject("1"));
        Assert.True(guild.IsShow());
        Assert.False(play.IsShow());

        guild.OnOpenCreateSociatyMsg();
        Assert.True(panels[(int)SociatyPanelState.CreateSociaty].activeSelf);
        guild.OnCreateSociatyMsg();
        Assert.Equal(new[] { false, true, false }, panels.ConvertAll(p => p.activeSelf));

        top.OnReturnLastMsg();
        Assert.False(guild.IsShow());
        Assert.True(play.IsShow());
    }

    [Fact]
    public void Job15_BagItemIsUsedFromTheHeroCollectionAndTheServersAckClosesTheUsePanel()
    {
        using LobbyServer server = Lobby.Login("tester");
        UIPlayGameWindow play = UiTestSupport.Window<UIPlayGameWindow>();
        UIHeroCollectWindow heroes = Lobby.Window<UIHeroCollectWindow>();
        heroes.BagItemPanel.TopMenus = new[] { Lobby.Tab() };
        heroes.HeroItemPanel.HeroMenu = new[] { Lobby.Tab() };
        heroes.HeroItemPanel.PopList.PopupListTemplate = Lobby.Tab();
        heroes.HeroItemPanel.PopList.PopupListStr.Add("All");
        ViSealedDB<ItemStruct>.Datas[501] = new ItemStruct { ID = 501, Name = "Potion" };
        server.EnterHall(new PlayerProperty { ItemList = new List<ItemProperty> { new ItemProperty { Template = 501, StackCount = 3 } } });
        play.OnMenuClickMsg(new GameObject("0"));
        heroes.OnBagItemClickMsg(501);
        heroes.OnBagItemUseMsg();
        Assert.True(heroes.UseSalePanel.gameObject.activeSelf);
        heroes.UseSalePanel.OnUseClickMsg();
        ViIStream IS = server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_98_UseItem, LobbyServer.PLAYER_ID);
        IS.Read(out uint template);
        IS.Read(out short count);
        Assert.Equal((501u, (short)1), (template, count));
        server.Send(ViRPCExecerManager.ENTITY_ACK, OS => { OS.Append(2u); OS.Append((ushort)PlayerCenterMethod.METHOD_98_UseItem); });
        Assert.False(heroes.UseSalePanel.gameObject.activeSelf);
    }

    [Fact]
    public void Job16_MarketBuysOnlyWhatThePlayersGoldCoversAndTheTopBarFollowsTheServer()
    {
        using LobbyServer server = Lobby.Login("tester");
        UIPlayGameWindow play = UiTestSupport.Window<UIPlayGameWindow>();
        UITopMoneyWindow top = UiTestSupport.Window<UITopMoneyWindow>();
        UIMarketWindow market = Lobby.Window<UIMarketWindow>();
        foreach (UIHeroItemExPanel panel in new[] { market.HeroItemPanel, market.HeroSkinPanel })
        {
            panel.HeroMenu = new[] { Lobby.Tab() };
            panel.PopList.PopupListTemplate = Lobby.Tab();
            panel.PopList.PopupListStr.Add("All");
        }
        ViSealedDB<ItemStruct>.Datas[1010] = new ItemStruct { ID = 1010, Type = (int)ItemType.HERO };
        ViSealedDB<AvatarStruct>.Datas[1010] = new AvatarStruct { ID = 1010 };
        ItemMarketStruct row = new ItemMarketStruct { ID = 1010 };
        row.Item.Item = new ViForeignKey<ItemStruct>(1010);
        row.Pay[0].Type = (int)ItemPayType.JINBI;
        row.Pay[0].Value = 500;
        ViSealedDB<ItemMarketStruct>.Array.Add(row);
        ViSealedDB<EntityMessageStruct>.Datas[(int)EntityMessage.JINZI_UNENOUGH] = new EntityMessageStruct { Name = "short of gold" };
        server.EnterHall(new PlayerProperty { JinBi = 300 });
        play.OnMenuClickMsg(new GameObject("2"));
        GameObject payInGold = new GameObject(((int)ItemPayType.JINBI).ToString());
        market.OnBuyItemMsg(1010, payInGold);
        Assert.False(server.Sent((ushort)PlayerCenterMethod.METHOD_101_BuyItem));

        server.Update(2, Lobby.Slot(Player.Instance.Property, Player.Instance.Property.JinBi), OS => OS.Append(800L));
        Assert.Equal("800", top.JinBi.text);
        market.OnBuyItemMsg(1010, payInGold);
        ViSealedDB<ItemMarketStruct>.Array.Remove(row);
        ViIStream IS = server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_101_BuyItem, LobbyServer.PLAYER_ID);
        IS.Read(out uint item);
        IS.Read(out byte pay);
        Assert.Equal((1010u, (byte)ItemPayType.JINBI), (item, pay));
    }

    [Fact]
    public void Job17_MailOpensARewardBoxWhoseOkClaimsItAndServerMessagesShowTheirItems()
    {
        using LobbyServer server = Lobby.Login("tester");
        UIPlayGameWindow play = UiTestSupport.Window<UIPlayGameWindow>();
        UIEmailWindow mails = UiTestSupport.Window<UIEmailWindow>();
        UiTestSupport.Add<MailItemScript>(mails.MailTemplate);
        UIRewardBoxWindow reward = UiTestSupport.Window<UIRewardBoxWindow>();
        UiTestSupport.Add<BagItemScript>(reward.BagItemTemplate);
        ViSealedDB<ItemStruct>.Datas[501] = new ItemStruct { ID = 501, Name = "Potion" };
        ViSealedDB<ColorStruct>.Datas[1] = new ColorStruct { ID = 1, Color = "ffffff" };
        ViSealedDB<EntityMessageStruct>.Datas[(int)EntityMessage.ITEM_ADD_LIST] = new EntityMessageStruct { Name = "got &", Color = new ViForeignKey<ColorStruct>(1) };
        MailProperty gift = new MailProperty { Title = "Gift", AttachmentItems = new ItemCountArray6Property { E0 = new ItemCountProperty { Item = 501, Count = 2 } } };
        server.EnterHall(new PlayerProperty(), gift);
        play.OnMenuClickMsg(new GameObject("7"));
        mails.OnReadMsg(0);
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_39_ReadMail, LobbyServer.PLAYER_ID);
        Assert.Equal("Gift", reward.RewardTitle.text);
        reward.OnBtnOkClickMsg();
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_45_ReceiveMail, LobbyServer.PLAYER_ID).Read(out ushort claimed);
        Assert.Equal(0, claimed);
        Assert.False(reward.IsShow());

        var items = new List<ItemCountProperty> { new ItemCountProperty { Item = 501, Count = 3 } };
        server.Send(ViRPCExecerManager.SELF_MESSAGE, OS =>
        {
            OS.Append((ushort)EntityMessage.ITEM_ADD_LIST);
            OS.Append((ulong)EntityMessageReader.ParamType.ITEM_COUNT_LIST);
            ViSerializer<ItemCountProperty>.Append(OS, items);
            OS.Append(string.Empty);
        });
        Assert.True(reward.IsShow());
        Assert.Equal("got [ffffff]Potion x3[-]", reward.RewardDes.text);
    }

    [Fact]
    public void Job18_AnUnclaimedLoginDayOpensDailySignWhoseCloseTakesTheReward()
    {
        using LobbyServer server = Lobby.Login("tester");
        UIDailySignWindow sign = UiTestSupport.Window<UIDailySignWindow>();
        server.EnterHall(new PlayerProperty { LoginActivityProperty = new LoginActivityProperty { LoginDayCount = 1 } });
        Assert.True(sign.IsShow());
        sign.OnCloseWindowMsg();
        server.ReceiveCall((ushort)PlayerCenterMethod.METHOD_109_TakeLoginReward, LobbyServer.PLAYER_ID);
        Assert.False(sign.IsShow());
    }

    [Fact]
    public void Job19_ProfileShowsThePlayerAndRedrawsWhenTheServerChangesTheIcon()
    {
        using LobbyServer server = Lobby.Login("tester");
        UIPlayGameWindow play = UiTestSupport.Window<UIPlayGameWindow>();
        UIPersonalInfoWindow profile = Lobby.Window<UIPersonalInfoWindow>();
        FiveAngleShowScript chart = profile.PersonalPanel.FiveAngleShow;
        chart.FiveAnglePos = System.Array.ConvertAll(new int[5], i => new GameObject().transform);
        chart.gameObject.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Unlit/Transparent Colored"));
        chart.MeshFilterFiveAngle.mesh = new Mesh();
        Player player = server.EnterHall(new PlayerProperty { NameAlias = "Hero", GUName = "hero01", Level = 7, Icon = 3 });
        play.OnMenuClickMsg(new GameObject("3"));
        UIPersonalPanel panel = profile.PersonalPanel;
        Assert.Equal(("Hero(hero01)", "3", "7"), (panel.PlayerName.text, panel.PlayerIcon.spriteName, panel.PlayerLevel.text));
        server.Update(2, Lobby.Slot(player.Property, player.Property.Icon), OS => OS.Append((ushort)12));
        Assert.Equal("12", panel.PlayerIcon.spriteName);
    }
}
