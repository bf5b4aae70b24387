using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 7 to 19 from the program's start on the shipped windows, against the game's server stand-in (stubs/GameServer)
// and its player data (Player.json).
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
    // hall, whose top bar shows its gold.
    [Fact]
    public void Job10_PlayerEntersWithItsPropertiesCreatesItsPartyAndOpensTheHall()
    {
        Lobby.Login("tester");
        Player player = Lobby.Hall();
        Assert.Equal("tester", player.Name);
        Assert.Contains("Player.CreatePartyMatch(" + (byte)PvpMode.PVEPrimary + ")", Lobby.Server.Log);
        Assert.Contains("Player.SetPartyMatchSpace(" + (uint)PvpMode.PVEPrimary + ", [1])", Lobby.Server.Log);
        Assert.Equal(Lobby.Data.Player.JinBi.ToString(), Lobby.Window<UITopMoneyWindow>().JinBi.text);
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

    // Job 13: a friend of the data file is selected in the friend list and chatted to; the line goes to the server for
    // that friend.
    [Fact]
    public void Job13_FriendChatGoesToTheSelectedFriend()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "InviteButton");
        UIInviteFriendWindow friends = Lobby.Window<UIInviteFriendWindow>();
        UiTestSupport.Click(friends.InviteFriendPanel.ItemList[0].gameObject);
        ulong pal = Lobby.Data.Friends.Keys.First();
        Assert.Equal(Lobby.Data.Friends[pal].NameAlias, friends.CurrentSelectName.text);

        friends.FriendChatPanel.ChatInput.value = "hi";
        Lobby.Click(friends, "FriendNormalShow/FriendChatPanel/SendButton");
        Lobby.Got("Player.ChatTo(" + pal + ", \"hi\")");
    }

    // Job 15: a bag item of the data file is used from the hero collection; the server acknowledges the use, which
    // closes the use panel.
    [Fact]
    public void Job15_BagItemIsUsedFromTheHeroCollectionAndTheServersAckClosesTheUsePanel()
    {
        Lobby.Login("tester");
        foreach (ItemProperty bagItem in Lobby.Data.Player.ItemList)
        {
            ViSealedDB<ItemStruct>.Datas[(int)bagItem.Template] = new ItemStruct { ID = (int)bagItem.Template, Name = "Potion" };
        }
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/0");
        UIHeroCollectWindow heroes = Lobby.Window<UIHeroCollectWindow>();
        Lobby.Click(heroes, "BagTab");
        UiTestSupport.Click(heroes.BagItemPanel.ItemList[0].gameObject);
        Lobby.Click(heroes, "ItemDesPanel/ButtonUse");
        Assert.True(heroes.UseSalePanel.gameObject.activeSelf);
        Lobby.Click(heroes, "UseSalePanel/UseButton");
        Lobby.Got("Player.UseItem(" + Lobby.Data.Player.ItemList[0].Template + ", 1)");
        Lobby.Until(() => !heroes.UseSalePanel.gameObject.activeSelf);
    }

    // Job 16: the market buys only what the player's gold covers.
    [Fact]
    public void Job16_MarketBuysOnlyWhatThePlayersGoldCovers()
    {
        Lobby.Login("tester");
        // The shipped Knight priced a coin above the player's gold, and the Archer priced at it.
        long gold = Lobby.Data.Player.JinBi;
        ViSealedDB<ItemMarketStruct>.Data(10030).Pay[0].Value = (int)gold + 1;
        ViSealedDB<ItemMarketStruct>.Data(10040).Pay[0].Value = (int)gold;
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/2");
        UIMarketWindow market = Lobby.Window<UIMarketWindow>();
        foreach (int item in new[] { 0, 1 })
        {
            UiTestSupport.Click(market.NewItemPanel.ItemList[item].GetComponent<BuyHeroItemScript>().ButtonBuy.gameObject);
            UiTestSupport.Click(market.BuyItemPanel.BuyButton[0].gameObject);
        }
        Lobby.Got("Player.BuyItem(10040, " + (int)ItemPayType.JINBI + ")");
        Assert.DoesNotContain(Lobby.Server.Log, call => call.StartsWith("Player.BuyItem(10030,"));
    }

    // Job 17: a mail of the data file opens a reward box of its attachment, whose OK claims it.
    [Fact]
    public void Job17_MailOpensARewardBoxWhoseOkClaimsIt()
    {
        Lobby.Login("tester");
        MailProperty gift = Lobby.Data.Mails[0];
        ViSealedDB<ItemStruct>.Datas[(int)gift.AttachmentItems.E0.Item] = new ItemStruct { ID = (int)gift.AttachmentItems.E0.Item, Name = "Potion" };
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/7");
        UiTestSupport.Click(Lobby.Window<UIEmailWindow>().SystemRoot.GetChild(0).gameObject);
        Lobby.Got("Player.ReadMail(0)");
        UIRewardBoxWindow reward = Lobby.Window<UIRewardBoxWindow>();
        Assert.Equal(gift.Title, reward.RewardTitle.text);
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

    // Job 19: the profile shows the player's names, icon and level.
    [Fact]
    public void Job19_ProfileShowsThePlayer()
    {
        Lobby.Login("tester");
        Player player = Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/3");
        UIPersonalPanel panel = Lobby.Window<UIPersonalInfoWindow>().PersonalPanel;
        PlayerProperty data = Lobby.Data.Player;
        Assert.Equal((player.Property.NameAlias + "(tester)", data.Icon.ToString(), data.Level.ToString()), (panel.PlayerName.text, panel.PlayerIcon.spriteName, panel.PlayerLevel.text));
    }
}
