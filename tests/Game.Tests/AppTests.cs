using System;
using System.Collections.Generic;
using System.IO;
using Facebook.Unity;
using UnityEngine;
using Xunit;

// The jobs a user reaches from the login window without a server or a battle, through the player's input from the
// program's start.
public class AppTests : GameTest
{
    const string OpenConsole = "click \"UI Root/UIDebugWindow/DebugButton\"";
    readonly List<string> _log = new List<string>();

    public AppTests()
    {
        Application.logMessageReceived += OnLog;
    }

    public override void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        base.Dispose();
    }

    void OnLog(string text, string stackTrace, LogType type)
    {
        _log.Add(text);
    }

    // The user's lines, done one between two frames as the player does them, until done holds.
    static void Play(Func<bool> done, params string[] lines)
    {
        PlayerInput input = new PlayerInput(new StringReader(string.Join("\n", lines) + "\n"));
        TestSetup.Until(done, () => { input.Update(); PlayerLoop.Frame(1f / 30); });
    }

    static string Typed(string command)
    {
        return "input \"UI Root/UIDebugWindow/Input\" " + command;
    }

    // Job 9: the login window's Facebook button signs in through the SDK, which has no user here: the login comes back
    // cancelled. A signed-in user's name and picture reach the window; its logout button signs out.
    [Fact]
    public void FacebookSignInFromTheLoginWindow()
    {
        UILoginWindow login = StartTestSupport.Login();
        Play(() => _log.Contains("Cancelled Response:\n{\"cancelled\":true}"), "click \"UI Root/UILoginWindow/FaceBookLogin\"");
        Assert.False(FB.IsLoggedIn);
        try
        {
            FB.SetTestUser("Ann");
            Play(() => login.SelfName.text == "Ann", "click \"UI Root/UILoginWindow/FaceBookLogin\"");
            Assert.NotNull(login.SelfIcon.mainTexture);
            Play(() => !FB.IsLoggedIn, "click \"UI Root/UILoginWindow/FaceBookLogout\"");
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
        Play(() => _log.Exists(l => l.Contains("Load Web Complete") || l.Contains("Load Web Fail")), OpenConsole, Typed("web " + url));
        Assert.Contains("Debug: Load Web Complete :" + url, _log);
    }

    // Job 21: "purchase" opens the test window, whose buy button ends in OnPurchaseFailed, as the store is never paid;
    // "purchase close" closes it.
    [Fact]
    public void PurchaseWindowsBuyIsDeclined()
    {
        StartTestSupport.Login();
        Play(() => _log.Exists(l => l.StartsWith("OnPurchaseFailed")), OpenConsole, Typed("purchase"), "click \"UI Root/PurchaseTestWindow(Clone)/BuyButton\"");
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'gold.1000', PurchaseFailureReason: PaymentDeclined", _log);
        Assert.DoesNotContain(_log, l => l.StartsWith("ProcessPurchase"));
        Play(() => GameObject.Find("UI Root/PurchaseTestWindow(Clone)") == null, Typed("purchase close"));
    }

    // Job 32: a typed command of each group that needs no server or battle, its name in any case: "profile" (camera
    // and UI) turns on the profile overlay, "battery" (misc) logs the battery level.
    [Fact]
    public void TypedCommandsRunFromTheDebugConsole()
    {
        StartTestSupport.Login();
        Play(() => _log.Exists(l => l.StartsWith("battery:")), OpenConsole, Typed("Profile"), Typed("battery"));
        Assert.True(GlobalGameObject.Instance.GetComponent<ProfileAssisstant>().enabled);
    }

    // A "." line goes to the Player's GM invoker, which sends the request on the player's link with its typed
    // arguments; without a Player, or with the wrong argument count, it is refused.
    [Fact]
    public void GMCommandLinesGoToThePlayersInvoker()
    {
        AppTestSupport.Start();
        Assert.False(CommandManager.Exec(".ModLevel 5"));

        ViIntranetNet net = AppTestSupport.StartPlayer(0x1234);
        Assert.True(CommandManager.Exec(".ModLevel 5"));
        ViIStream IS = new ViIStream();
        IS.Init(net.OS.Cache, 4, net.OS.Length - 4);
        IS.Read(out byte licence);
        IS.Read(out ushort header);
        IS.Read(out ushort command);
        IS.Read(out ulong id);
        IS.Read(out short level);
        Assert.Equal((60035, 0, 0x1234UL, 5, 0), (header, command, id, level, IS.RemainLength));
        Assert.False(CommandManager.Exec(".ModLevel 5 6"));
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

    // The sync dump writes only while Active: a frame's header, then each hero's fields by reflection.
    [Fact]
    public void TheSyncLogDumpsHeroesOnlyWhileActive()
    {
        string root = Application.persistentDataPath;
        LogHelper.Init(root);
        SyncLogAssisstant.Active = false;
        SyncLogAssisstant.Begin();
        Assert.Empty(Directory.GetFiles(root + "/Sync"));
        SyncLogAssisstant.Active = true;
        SyncLogAssisstant.Begin();
        EntityManage.Instance.Heros[0] = new AppTestSupport.Hero();
        SyncLogAssisstant.PrintBegin();
        SyncLogAssisstant.PrintfEnd();
        SyncLogAssisstant.End();
        LogHelper.Destroy();
        string sync = File.ReadAllText(Directory.GetFiles(root + "/Sync")[0]);
        Assert.StartsWith("frameNum: ", sync);
        Assert.Contains("\r\n_bodyRadius=100\r\n", sync);
    }
}
