using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using Xunit;

// The jobs a user reaches through the player's input from the program's start: from the login window, and the typed
// commands that need the hall or a battle, after a login to the game server stand-in.
public class AppTests : GameTest
{
    readonly List<string> _log = new List<string>();

    public AppTests()
    {
        Application.logMessageReceived += OnLog;
    }

    public override void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        Lobby.Stop();
        base.Dispose();
    }

    void OnLog(string text, string stackTrace, LogType type)
    {
        _log.Add(text);
    }

    // After a login and the hall, a local game of the match map with the Knight, typed into the debug console (job 29's
    // command), run until its logic frames tick.
    static GameUnit LocalGame()
    {
        Match.Login();
        Lobby.Hall();
        Match.Play(() => FrameSynchr.Instance.LogicFrame > 2, Match.Console, Match.Typed("createlocalgame " + BattleWorld.Space + " " + BattleWorld.Hero));
        return PlayerController.Instance.Player;
    }

    // Job 9: the login window's Facebook button signs in through the SDK, which has no user here: the login comes back
    // cancelled. A signed-in user's name and picture reach the window; its logout button signs out.
    [Fact]
    public void FacebookSignInFromTheLoginWindow()
    {
        UILoginWindow login = StartTestSupport.Login();
        Match.Play(() => _log.Contains("Cancelled Response:\n{\"cancelled\":true}"), "click \"UI Root/UILoginWindow/FaceBookLogin\"");
        Assert.False(FB.IsLoggedIn);
        try
        {
            FB.SetTestUser("Ann");
            Match.Play(() => login.SelfName.text == "Ann", "click \"UI Root/UILoginWindow/FaceBookLogin\"");
            Assert.NotNull(login.SelfIcon.mainTexture);
            Match.Play(() => !FB.IsLoggedIn, "click \"UI Root/UILoginWindow/FaceBookLogout\"");
        }
        finally
        {
            FB.SetTestUser(null);
        }
    }

    // Job 20: "web <url>" typed in the debug console opens the web window, whose view loads a file:// page as it is.
    [Fact]
    public void WebCommandLoadsAFilePage()
    {
        string page = Path.Combine(TestSetup.Folder(), "page.html");
        File.WriteAllText(page, "<html>page</html>");
        string url = new Uri(page).AbsoluteUri;
        StartTestSupport.Login();
        ViDebuger.LogLevel = ViLogLevel.Debug;
        Match.Play(() => _log.Exists(l => l.Contains("Load Web Complete") || l.Contains("Load Web Fail")), Match.Console, Match.Typed("web " + url));
        Assert.Contains("Debug: Load Web Complete :" + url, _log);
    }

    // Job 21: "purchase" opens the test window, whose buy button ends in OnPurchaseFailed, as the store is never paid;
    // "purchase close" closes it.
    [Fact]
    public void PurchaseWindowsBuyIsDeclined()
    {
        StartTestSupport.Login();
        Match.Play(() => _log.Exists(l => l.StartsWith("OnPurchaseFailed")), Match.Console, Match.Typed("purchase"), "click \"UI Root/PurchaseTestWindow(Clone)/BuyButton\"");
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'gold.1000', PurchaseFailureReason: PaymentDeclined", _log);
        Assert.DoesNotContain(_log, l => l.StartsWith("ProcessPurchase"));
        Match.Play(() => GameObject.Find("UI Root/PurchaseTestWindow(Clone)") == null, Match.Typed("purchase close"));
    }

    // Job 32: a typed command of each group that needs no server or battle, its name in any case: "profile" (camera
    // and UI) turns on the profile overlay, "battery" (misc) logs the battery level.
    [Fact]
    public void TypedCommandsRunFromTheDebugConsole()
    {
        StartTestSupport.Login();
        Match.Play(() => _log.Exists(l => l.StartsWith("battery:")), Match.Console, Match.Typed("Profile"), Match.Typed("battery"));
        Assert.True(GlobalGameObject.Instance.GetComponent<ProfileAssisstant>().enabled);
    }

    // Job 32's "." lines after a login: each serializes its typed arguments into the Player's GM request, which the
    // game server stand-in prints; a line with the wrong argument count is refused and sends nothing.
    [Fact]
    public void GMCommandsTypedInTheHallReachTheServer()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Match.Play(() => Lobby.Server.Log.Contains("Player .ModLevel(05-00)"), Match.Console, Match.Typed(".ModLevel 5 6"), Match.Typed(".ModJinBi 100"), Match.Typed(".ModLevel 5"));
        Assert.Equal(new[] { "Player .ModJinBi(64-00-00-00-00-00-00-00)", "Player .ModLevel(05-00)" }, Lobby.Server.Log.FindAll(l => l.StartsWith("Player .")));
    }

    // Job 32's commands that need a battle, one of each group, typed in a local game: "setproperty" (unit) sets the
    // hero's HP and logs it, "useai 1" (AI) hands the hero to its lane AI, which walks it; "pause" (space) stops the
    // logic, so the hero stands, and "continue" runs it on; "fightui" (camera and UI) closes the fight windows.
    [Fact]
    public void TypedCommandsRunInALocalGame()
    {
        GameUnit hero = LocalGame();
        Match.Play(() => _log.Contains("Notice: type: 2 value: 500"), Match.Typed("setproperty 2 500"));
        ViInt3 start = hero.Position;
        Match.Play(() => hero.Position != start, Match.Typed("useai 1"));
        // A second hero of the player's side on the AI; both play on into the fight, looking through their spell slots.
        Match.Play(() => FrameSynchr.Instance.LogicFrame > 300, Match.Typed("createai 10040 1 0"));
        Assert.Empty(Match.Errors);

        Match.Play(() => _log.Count(l => l == "Notice: type: 2 value: 500") == 2, Match.Typed("pause"), Match.Typed("setproperty 2 500"));
        ViInt3 paused = hero.Position;
        for (int i = 0; i < 30; ++i) Lobby.Frame();
        Assert.Equal(paused, hero.Position);
        Match.Play(() => hero.Position != paused, Match.Typed("continue"));

        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_QuickChat) == null, Match.Typed("fightui"));
    }

    // Job 35: voice chat's methods are empty, but the fight's quick chat window has its microphone and speaker toggles,
    // joined to its controller, which calls them.
    [Fact]
    public void TheFightsVoiceTogglesReachTheirHandlers()
    {
        LocalGame();
        UIQuickChatWindow chat = StartTestSupport.Window(UIResourceName.WIN_QuickChat).GetComponent<UIQuickChatWindow>();
        Assert.IsType<QuickChatViewController>(chat.OnMicClickCallback.Target);
        Assert.IsType<QuickChatViewController>(chat.OnVoiceClickCallback.Target);
        Match.Play(() => chat.transform.Find("Voice").GetComponent<UIToggle>().value, "click \"UI Root/UIQuickChatWindow/Mic\"", "click \"UI Root/UIQuickChatWindow/Voice\"");
        Assert.True(chat.transform.Find("Mic").GetComponent<UIToggle>().value);
    }

    // Job 34: the start drops Normal logs over an hour old and opens a new one that starts with the device info; the
    // framework's messages follow, and the log is written out when the game ends.
    [Fact]
    public void TheStartWritesTheNormalLogAndDropsOldLogs()
    {
        string normal = Path.Combine(Application.persistentDataPath, "Normal");
        Directory.CreateDirectory(normal);
        string old = Path.Combine(normal, "20000101_000000.log"), recent = Path.Combine(normal, "20000101_000001.log");
        File.WriteAllText(old, "");
        File.SetCreationTime(old, DateTime.Now.AddHours(-2));
        File.WriteAllText(recent, "");
        StartTestSupport.Login();
        PlayerLoop.Quit();
        Assert.False(File.Exists(old));
        string text = File.ReadAllText(Assert.Single(Directory.GetFiles(normal, "*.log"), f => f != recent));
        Assert.StartsWith("DeviceName: ", text);
        Assert.Contains("\r\nNotice: 初始化成功\r\n", text);
        Assert.Contains("\r\nWarning: 删除所有当前文件夹下文件并重新释放资源\r\n", text);
    }

    // Job 34's sync dumps: with the developer's switch on (nothing in the game sets it), a battle writes every logic
    // frame's header and each hero's fields by reflection to a Sync log, and "logunit" adds a dump of its own, under
    // the header of the frame it is typed in; "exitgame" returns to the hall and closes the log.
    [Fact]
    public void TheSyncLogDumpsTheHeroesOfABattle()
    {
        SyncLogAssisstant.Active = true;
        LocalGame();
        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_PlayGame) != null, Match.Typed("logunit"), Match.Typed("exitgame"));
        LogHelper.Destroy();
        string[] lines = File.ReadAllLines(Assert.Single(Directory.GetFiles(Application.persistentDataPath + "/Sync")));
        string[] frames = Array.FindAll(lines, l => l.StartsWith("frameNum: "));
        Assert.Equal("frameNum: 1", frames[0]);
        Assert.Contains(frames, f => Array.FindAll(frames, g => g == f).Length == 2);
        Assert.Contains("_property._bodyRadius._value=500", lines);
    }
}
