using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static UiTestSupport;

// The rules and branches of the login, global and hall windows from the program's start on their shipped prefabs,
// against the game's server stand-in (stubs/GameServer) where they need the hall.
public class HallViewTests : GameTest
{
    public override void Dispose()
    {
        Lobby.Stop();
        base.Dispose();
    }

    // Job 6 and 20: the queued message boxes take their turns through the box's buttons, each showing the buttons it
    // has callbacks for; the web window of the "web" command (from this machine) loads the page typed in its input on
    // its go button, and its close button closes it.
    [Fact]
    public void MessageBoxesTakeTurnsAndTheWebWindowBrowsesAndCloses()
    {
        StartTestSupport.Login();
        GlobalViewControllerManager global = ViewControllerManager.ViewGlobalManager;
        var calls = new List<string>();
        global.ShowMessageBox("t1", "first", Callback.Make(() => calls.Add("apply")));
        global.ShowMessageBox("t2", "second", null, Callback.Make(() => calls.Add("cancel")));
        UIMessageBoxWindow box = Open<UIMessageBoxWindow>();
        Assert.Equal("first", box.Text.text);
        Assert.False(Find(box, "Box/BtnCancel").activeSelf);
        Click(Find(box, "Box/BtnApply"));
        Assert.Equal("second", box.Text.text);
        Assert.False(Find(box, "Box/BtnApply").activeSelf);
        Click(Find(box, "Box/BtnCancel"));
        Assert.Equal(new[] { "apply", "cancel" }, calls);
        Assert.False(box.IsShow());

        string host = "localhost:" + StartTestSupport.FreePort();
        using var server = new HttpListener();
        server.Prefixes.Add("http://" + host + "/");
        server.Start();
        CommandManager.Exec("web " + host + "/first");
        UIWebWindow web = Open<UIWebWindow>();
        Assert.Equal("/first", Request(server));
        Find(web, "URLInput").GetComponent<UIInput>().value = host + "/second";
        Click(Find(web, "GoButton"));
        Assert.Equal("/second", Request(server));
        Click(Find(web, "CloseButton"));
        Assert.False(web.IsShow());
    }

    // Job 6: the center message's fading form writes the still label and plays its alpha tween, not the moving one.
    [Fact]
    public void CenterMessageFadesItsText()
    {
        StartTestSupport.Login();
        CenterMessageViewController center = new CenterMessageViewController();
        center.Start();
        center.Open();
        UICenterMessageWindow window = Open<UICenterMessageWindow>();
        StartTestSupport.RunUntil(() => !window.AlphaMsg.enabled && !window.PositionMsg.enabled);
        center.AddTweenAlphaMsg("hi", "ffffff", 0.5f);
        Assert.EndsWith("hi" + ColorUtil.END_FLAG, window.CenterMsg.text);
        Assert.True(window.AlphaMsg.enabled);
        Assert.False(window.PositionMsg.enabled);
    }

    // Job 11: matching's cancel button ends the matching, which closes the matching window; the ready check of the
    // next match declined, the server's room leaves and the match window closes.
    [Fact]
    public void MatchingIsCancelledAndTheReadyCheckDeclined()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        UIPlayGameWindow play = Lobby.Window<UIPlayGameWindow>();
        Lobby.Until(() => play.ReadyButtonDes.text.Length > 0);
        Lobby.Click(play, "StartMatch");
        UIMatchingWindow matching = Lobby.Window<UIMatchingWindow>();
        Lobby.Click(matching, "CancelMatching");
        Lobby.Got("Player.EndPartyMatchMatching()");
        Lobby.Until(() => !matching.IsShow());
        Assert.Equal(GameString.FOMAT_Play, play.ReadyButtonDes.text);

        Lobby.Click(play, "StartMatch");
        UIMatchWindow match = Lobby.Window<UIMatchWindow>();
        ulong game = GameRoom.Instance.Property.GameID;
        Lobby.Click(match, "Cancel");
        Lobby.Got("Player.SetMatchMemberState(" + game + ", 0)");
        Lobby.Until(() => GameRoom.Instance == null);
        Assert.False(match.IsShow());
    }

    // Job 11: two party invites show a box each; the first answered, the server drops it from the list, and the second
    // box answers its own invite at its new place.
    [Fact]
    public void EachPartyInviteBoxAnswersItsOwnInvite()
    {
        Lobby.Login("tester");
        Player player = Lobby.Hall();
        ushort slot = ServerLink.Slot<PlayerReceiveProperty>(p => p.PartyMatchInviteList);
        foreach (string leader in new[] { "A", "B" })
        {
            Receive(player, slot, OS => { OS.Append((byte)0); ViSerializer<PartyInvitorProperty>.Append(OS,
                new PartyInvitorProperty { PartyID = (ulong)leader[0], Leader = new PlayerIdentificationProperty { Name = "", NameAlias = leader } }); });
        }
        UIMessageBoxWindow box = Open<UIMessageBoxWindow>();
        Click(Find(box, "Box/BtnCancel"));
        Lobby.Until(() => !player.RPC.ACK.Has((ushort)PlayerCenterMethod.METHOD_60_DisagreePartyMatchInvite));
        Receive(player, slot, OS => { OS.Append((byte)1); OS.AppendPacked(0); });
        Click(Find(box, "Box/BtnCancel"));
        Lobby.Until(() => Lobby.Server.Log.Count(call => call.StartsWith("Player.DisagreePartyMatchInvite(")) == 2);
        Assert.Equal(new[] { "Player.DisagreePartyMatchInvite(0)", "Player.DisagreePartyMatchInvite(0)" },
            Lobby.Server.Log.Where(call => call.StartsWith("Player.DisagreePartyMatchInvite(")));
    }

    // Job 10: the play window's party seats show each member's name and level, the local player's and another's.
    [Fact]
    public void PartySeatsShowEachMembersNameAndLevel()
    {
        Lobby.Login("tester");
        PlayerReceiveProperty own = Lobby.Hall().Property;
        var pal = new PartyMemberProperty { Identification = new PlayerIdentificationProperty { ID = 7, NameAlias = "Pal" }, Level = 12 };
        UIPlayGameWindow play = Lobby.Window<UIPlayGameWindow>();
        play.Init(new List<UIPlayerStruct> { new UIPlayerStruct(0, ref own), new UIPlayerStruct(1, ref pal) });
        UIPlayerItem seat = play.PlayerItems[1];
        Assert.Equal((own.NameAlias, "Pal", "Lv.12"), (play.PlayerItems[0].PlayerName.text, seat.PlayerName.text, seat.PlayerLevel.text));
    }

    // Job 13: the friend list's delete toggle shows the friend's delete button, which asks the server to delete the
    // friend; the online friend's invite button invites it to the party; the add button's panel sends the typed name.
    [Fact]
    public void FriendListDeletesInvitesAndAddsFriends()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "InviteButton");
        UIInviteFriendWindow friends = Lobby.Window<UIInviteFriendWindow>();
        UIPlayerInviteItem pal = friends.InviteFriendPanel.ItemList[0];
        ulong id = Lobby.Data.Friends.Keys.First();
        Lobby.Click(friends, "FriendNormalShow/InviteFriendPanel/DeleteToggle");
        Assert.True(pal.DeleteFriendBtn.activeSelf);
        Click(pal.DeleteFriendBtn);
        Lobby.Got("Player.DelFriend(" + id + ")");
        Click(pal.InviteButton);
        Lobby.Got("Player.InvitePartyMatchMember(" + id + ")");

        Lobby.Click(friends, "FriendNormalShow/AddFriend");
        UIModifyInfoWindow add = Lobby.Window<UIModifyInfoWindow>();
        add.InputFriend.value = "Pal2";
        Lobby.Click(add, "ApplyButton");
        Lobby.Got("Player.FriendInvite(\"Pal2\")");
        Assert.False(add.IsShow());
        Lobby.Click(friends, "FriendNormalShow/BG");
        Assert.False(Find(friends, "FriendNormalShow").activeSelf);
    }

    static T Open<T>() where T : UIBaseWindow
    {
        StartTestSupport.RunUntil(() => StartTestSupport.Window(typeof(T).Name) != null);
        return StartTestSupport.Window(typeof(T).Name).GetComponent<T>();
    }

    static GameObject Find(Component window, string path)
    {
        return window.transform.Find(path).gameObject;
    }

    // An update of the player's property slot, as the base server sends it.
    static void Receive(Player player, ushort slot, System.Action<ViOStream> write)
    {
        ViOStream OS = new ViOStream();
        OS.Append(slot);
        write(OS);
        ViIStream IS = new ViIStream();
        IS.Init(OS.Cache, 0, OS.Length);
        player.Property.OnPropertyUpdate(1, IS, player);
    }

    // Waits for the web view's request, answers it with an empty page and returns its path.
    static string Request(HttpListener server)
    {
        Task<HttpListenerContext> request = server.GetContextAsync();
        Assert.True(request.Wait(60000));
        request.Result.Response.Close();
        return request.Result.Request.Url.AbsolutePath;
    }
}
