using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 7 to 19 from the program's start on the shipped windows and rows, against the game's server stand-in
// (stubs/GameServer) and its player data (Player.json).
public class LobbyTests : GameTest
{
    public override void Dispose()
    {
        Lobby.Stop();
        base.Dispose();
    }

    // Job 7: the login button reaches the server of the login row, which has the client reconnect to the base server;
    // there the login names the user, whose account has no role yet: the create-role window opens.
    [Fact]
    public void Job7_LoginReachesTheBaseServerWhoseAccountOpensCreateRole()
    {
        Lobby.Login("tester");
        Lobby.Window<UICreatePlayerWindow>();
        Assert.Contains("Login(" + SYVELIOVersion.ID + ", \"?userName=tester&serverId=10&isAdult=1\")", Lobby.Server.Log);
        Assert.NotNull(Account.Instance);
    }

    [Fact]
    public void Job7_ALostBaseLinkShowsAMessageBoxWhoseOkReturnsToLogin()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Lobby.Stop();
        Lobby.Click(Lobby.Window<UIMessageBoxWindow>(), "Box/BtnApply");
        Lobby.Window<UILoginWindow>();
        Assert.Null(Player.Instance);
    }

    // Job 8: create-role takes the server's random name and creates the role, whose Player enters; logged out (as
    // the lost link's box does) and in again, the same name gets its role at once.
    [Fact]
    public void Job8_CreateRoleTakesTheRandomNameAndTheNextLoginGetsTheRole()
    {
        Lobby.Login("tester");
        UICreatePlayerWindow create = Lobby.Window<UICreatePlayerWindow>();
        Lobby.Click(create, "RandomButton");
        Lobby.Until(() => create.PlayerNameInput.value.Length > 0);
        string name = create.PlayerNameInput.value;
        Lobby.Click(create, "CreateButton");
        Lobby.Until(() => Player.Instance != null);
        Assert.Equal(name, (string)Player.Instance.Property.NameAlias);

        NetManager.Instance.ClearHall();
        ViewControllerManager.ReturnLogin();
        UILoginWindow login = Lobby.Window<UILoginWindow>();
        login.LoginInput.value = "tester";
        Lobby.Click(login, "LoginButton");
        Lobby.Until(() => Player.Instance != null);
        Assert.Equal(name, (string)Player.Instance.Property.NameAlias);
        Assert.Null(Account.Instance);
    }

    // Job 10: the Player enters with the data file's properties, creates its party for the match space and opens the
    // hall, whose top bar shows its gold; a menu button opens its window in the play window's place, and the top bar's
    // close button, shown while there is a window to go back to, returns to it.
    [Fact]
    public void Job10_PlayerOpensTheHallWhoseMenuWindowsGoBackToThePlayWindow()
    {
        Lobby.Login("tester");
        Player player = Lobby.Hall();
        Assert.Equal("tester", player.Name);
        Assert.Contains("Player.CreatePartyMatch(" + (byte)PvpMode.PVEPrimary + ")", Lobby.Server.Log);
        Assert.Contains("Player.SetPartyMatchSpace(" + (uint)PvpMode.PVEPrimary + ", [1])", Lobby.Server.Log);
        UITopMoneyWindow top = Lobby.Window<UITopMoneyWindow>();
        Assert.Equal(Lobby.Data.Player.JinBi.ToString(), top.JinBi.text);

        UIPlayGameWindow play = Lobby.Window<UIPlayGameWindow>();
        Lobby.Click(play, "Menu/1");
        Lobby.Window<UISociatyWindow>();
        Assert.False(play.IsShow());
        Lobby.Click(top, "CloseBtn");
        Lobby.Window<UIPlayGameWindow>();
        Assert.False(top.transform.Find("CloseBtn").gameObject.activeSelf);
    }

    // Job 11: the party starts matching; the server's room of the match opens the ready check, whose accept readies
    // the player and has the client log into the room's game server.
    [Fact]
    public void Job11_PartyMatchesAndTheAcceptedReadyCheckLogsIntoTheGameServer()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        UIPlayGameWindow play = Lobby.Window<UIPlayGameWindow>();
        Lobby.Until(() => play.ReadyButtonDes.text.Length > 0);
        Lobby.Click(play, "StartMatch");
        UIMatchingWindow matching = Lobby.Window<UIMatchingWindow>();
        Assert.Equal(GameString.FOMAT_Cancel, play.ReadyButtonDes.text);

        UIMatchWindow match = Lobby.Window<UIMatchWindow>();
        Lobby.Click(match, "Accept");
        Lobby.Until(() => CellPlayer.Instance != null);
        Assert.Contains("Player.SetMatchMemberState(" + GameRoom.Instance.Property.GameID.Value + ", 1)", Lobby.Server.Log);
        Assert.Equal("1/1", match.PlayerReadyLabel.text);
        Assert.False(matching.IsShow());
    }

    // Job 12: the room button stops matching and opens the custom room in the play window's place; a computer player
    // takes a seat, the room list lists the fixed rooms, and the exit button goes back to the play window.
    [Fact]
    public void Job12_CustomRoomSeatsAComputerListsTheRoomsAndExits()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        UIPlayGameWindow play = Lobby.Window<UIPlayGameWindow>();
        Lobby.Click(play, "RoomButton");
        UICustomModeWindow room = Lobby.Window<UICustomModeWindow>();
        Lobby.Got("Player.EndPartyMatchMatching()");
        Assert.False(play.IsShow());
        Lobby.Click(room, "AddTopAIBtn");
        Assert.True(room.transform.Find("Top/0/AI").gameObject.activeSelf);
        Lobby.Click(room, "LookRoom");
        Assert.Equal(3, room.transform.Find("RoomPanel/RoomGrid").childCount);
        Lobby.Click(room, "ExitRoom");
        Lobby.Window<UIPlayGameWindow>();
        Assert.False(room.IsShow());
    }

    // Job 13: a friend of the data file is selected in the friend list and chatted to, an emoji picked from the emoji
    // panel; the line goes to the server for that friend and comes back into the chat with the emoji's icon.
    [Fact]
    public void Job13_FriendChatWithAnEmojiGoesToTheSelectedFriendAndShows()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "InviteButton");
        UIInviteFriendWindow friends = Lobby.Window<UIInviteFriendWindow>();
        UiTestSupport.Click(friends.InviteFriendPanel.ItemList[0].gameObject);
        ulong pal = Lobby.Data.Friends.Keys.First();
        Assert.Equal(Lobby.Data.Friends[pal].NameAlias, friends.CurrentSelectName.text);

        friends.FriendChatPanel.ChatInput.value = "hi";
        Lobby.Click(friends, "FriendNormalShow/FriendChatPanel/EmijiBtn");
        Lobby.Click(friends, "FriendNormalShow/FriendChatPanel/EmojiPanel/EmojiIconGrid/05");
        Lobby.Click(friends, "FriendNormalShow/FriendChatPanel/SendButton");
        Lobby.Got("Player.ChatTo(" + pal + ", \"hi#05\")");
        Lobby.Until(() => friends.FriendChatPanel.ChatItemRoot.GetComponentInChildren<ChatEmojiScript>() != null);
        ChatEmojiScript line = friends.FriendChatPanel.ChatItemRoot.GetComponentInChildren<ChatEmojiScript>();
        Assert.Equal("hi\u3000", line.TextLabel.text);
        Assert.Equal("05", line.TranRoot.GetChild(1).GetComponent<UISprite>().spriteName);

        // With the team chat selected, the friend's line that comes in leaves it selected: a typed line goes to no
        // friend.
        Lobby.Click(friends, "FriendNormalShow/InviteFriendPanel/SelectToggle");
        Player.Instance.OnChatToSelf(new PlayerIdentificationProperty { ID = pal, Name = "", NameAlias = Lobby.Data.Friends[pal].NameAlias }, "yo");
        friends.FriendChatPanel.ChatInput.value = "team";
        Lobby.Click(friends, "FriendNormalShow/FriendChatPanel/SendButton");
        Lobby.Until(() => !Player.Instance.RPC.ACK.Has((ushort)PlayerCenterMethod.METHOD_118_ChatTo));
        UiTestSupport.Click(friends.InviteFriendPanel.ItemList[0].gameObject);
        friends.FriendChatPanel.ChatInput.value = "bye";
        Lobby.Click(friends, "FriendNormalShow/FriendChatPanel/SendButton");
        Lobby.Got("Player.ChatTo(" + pal + ", \"bye\")");
        Assert.DoesNotContain(Lobby.Server.Log, call => call.Contains("\"team\""));
    }

    // Job 14: the guild menu's create button opens the create panel, whose create button shows the player's guild.
    [Fact]
    public void Job14_GuildIsCreatedFromTheGuildMenu()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/1");
        UISociatyWindow guild = Lobby.Window<UISociatyWindow>();
        Lobby.Click(guild, "SociatyPanel/NotSociaty/CreateButton");
        Assert.Equal("1000", guild.SociatyPanel.CreateSocityPanel.MoneyLabel.text);
        Lobby.Click(guild, "SociatyPanel/CreateSociaty/CreateButton");
        Assert.True(guild.SociatyPanel.SociatyPanelList[(int)SociatyPanelState.HaveSociaty].activeSelf);
    }

    // Job 15: the hero collection lists the owned heroes first and the Mage last; the Knight's preview shows its owned
    // Golden Knight. The bag's Hero Shards open the exchange, whose Mage goes to the server; its answer closes the
    // exchange.
    [Fact]
    public void Job15_HeroesShowTheirSkinsAndBagShardsExchangeForTheMage()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/0");
        UIHeroCollectWindow heroes = Lobby.Window<UIHeroCollectWindow>();
        Assert.Equal("10210", heroes.HeroItemPanel.ItemList.Last().name);
        Lobby.Click(heroes, "HeroItemPanel/ScrollView/ItemGrid/10030");
        UIHeroShowWindow show = Lobby.Window<UIHeroShowWindow>();
        Lobby.Click(show, "HeroSkinPanel/ItemGrid/10031");
        Assert.Equal(GameString.FOMAT_AlreadyHasItem, show.HeroTryTime.text);
        Lobby.Click(Lobby.Window<UITopMoneyWindow>(), "CloseBtn");

        Lobby.Click(Lobby.Window<UIHeroCollectWindow>(), "BagTab");
        UiTestSupport.Click(heroes.BagItemPanel.ItemList[0].gameObject);
        Lobby.Click(heroes, "ItemDesPanel/ButtonUse");
        ExchangeHeroItem mage = heroes.ExchangePanel.GetComponentsInChildren<ExchangeHeroItem>()[0];
        Assert.Equal(("Mage", "3"), (mage.NameLabel.text, mage.CostLabel.text));
        UiTestSupport.Click(mage.ButtonExchange.gameObject);
        Lobby.Got("Player.HeroExchange(10210)");
        Lobby.Until(() => !heroes.ExchangePanel.IsShow());
    }

    // Job 16: the market's Mage, 20 percent off, bought in gold: the server takes the price, gives the hero and says
    // so in a message, which opens the reward box; the top bar shows the gold left.
    [Fact]
    public void Job16_MarketBuysTheMageWhoseServerMessageOpensTheRewardBox()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/2");
        UIMarketWindow market = Lobby.Window<UIMarketWindow>();
        Lobby.Click(market, "NewItemPanel/ItemGrid/10210/ButtonBuy");
        Lobby.Click(market, "BuyItemPanel/" + (int)ItemPayType.JINBI);
        Lobby.Got("Player.BuyItem(10210, " + (int)ItemPayType.JINBI + ")");
        UIRewardBoxWindow reward = Lobby.Window<UIRewardBoxWindow>();
        Assert.Contains("Mage", reward.RewardDes.text);
        Assert.Equal((Lobby.Data.Player.JinBi - 4000).ToString(), Lobby.Window<UITopMoneyWindow>().JinBi.text);
        Assert.True(Player.Instance.HasHero(10210));
        Assert.False(market.BuyItemPanel.IsShow());
    }

    // Job 17: a mail of the data file opens a reward box of its attachment, whose OK claims it.
    [Fact]
    public void Job17_MailOpensARewardBoxWhoseOkClaimsIt()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/7");
        UiTestSupport.Click(Lobby.Window<UIEmailWindow>().SystemRoot.GetChild(0).gameObject);
        Lobby.Got("Player.ReadMail(0)");
        UIRewardBoxWindow reward = Lobby.Window<UIRewardBoxWindow>();
        Assert.Equal(Lobby.Data.Mails[0].Title, reward.RewardTitle.text);
        Lobby.Click(reward, "OkButton");
        Lobby.Got("Player.ReceiveMail(0)");
        Assert.False(reward.IsShow());
    }

    // Job 18: the data file's unclaimed login day opens the daily sign-in, whose close takes the reward.
    [Fact]
    public void Job18_AnUnclaimedLoginDayOpensDailySignWhoseCloseTakesTheReward()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        UIDailySignWindow sign = Lobby.Window<UIDailySignWindow>();
        Lobby.Click(sign, "CloseButton");
        Lobby.Got("Player.TakeLoginReward()");
        Assert.False(sign.IsShow());
    }

    // Job 19: the profile shows the player's names, icon and level; its record tab lists the data file's game, which
    // opens the game's record with the two teams of five.
    [Fact]
    public void Job19_ProfileAndItsRecordOfTheLastGame()
    {
        Lobby.Login("tester");
        Player player = Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/3");
        UIPersonalInfoWindow profile = Lobby.Window<UIPersonalInfoWindow>();
        UIPersonalPanel panel = profile.PersonalPanel;
        PlayerProperty data = Lobby.Data.Player;
        Assert.Equal((player.Property.NameAlias + "(tester)", data.Icon.ToString(), data.Level.ToString()), (panel.PlayerName.text, panel.PlayerIcon.spriteName, panel.PlayerLevel.text));

        Lobby.Click(profile, "RecordTab");
        UiTestSupport.Click(profile.RecordPanel.ItemList[0].gameObject);
        UIGameAccountWindow record = Lobby.Window<UIGameAccountWindow>();
        Assert.Equal((5, 5), (record.LeftAccountPanel.ItemList.Count, record.RightAccountPanel.ItemList.Count));
        Assert.Equal("tester", record.LeftAccountPanel.ItemList[0].PlayerName.text);
    }
}
