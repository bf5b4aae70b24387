using System;
using System.Collections.Generic;
using System.IO;
using CompleteProject;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class AppTests : GameTest
{
    // MainScript starts the game as the player does: past GameQuality, the log set-up drops Normal logs over an hour old
    // and opens a new one that starts with the device info; the framework's messages follow.
    [Fact]
    public void StartOpensTheNormalLogWithDeviceInfoAndDropsOldLogs()
    {
        string normal = Path.Combine(Application.persistentDataPath, "Normal");
        Directory.CreateDirectory(normal);
        string old = Path.Combine(normal, "20000101_000000.log"), recent = Path.Combine(normal, "20000101_000001.log");
        File.WriteAllText(old, "");
        File.SetCreationTime(old, DateTime.Now.AddHours(-2));
        File.WriteAllText(recent, "");
        AppTestSupport.Start();
        PlayerLoop.Quit();
        Assert.False(File.Exists(old));
        string log = Assert.Single(Directory.GetFiles(normal, "*.log"), f => f != recent);
        string text = File.ReadAllText(log);
        Assert.StartsWith("DeviceName: ", text);
        Assert.Contains("\r\nNotice: 初始化成功\r\n", text);
    }

    // Typed lines: a plain name (any case) runs its handle, an unknown one is refused,
    // and a "." line goes to the Player's GM invoker, which sends the request on the player's link.
    [Fact]
    public void TypedCommandLinesReachTheirHandles()
    {
        AppTestSupport.Start();
        Assert.True(CommandManager.Exec("Frame 20"));
        Assert.Equal(20, Application.targetFrameRate);
        Assert.False(CommandManager.Exec("nosuchcommand 1"));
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

    // File logging: the Normal log writes its lines; the Sync log writes only while Active.
    [Fact]
    public void LogFilesAreWrittenAndTheSyncLogOnlyWhenActive()
    {
        string root = Application.persistentDataPath;
        LogHelper.Init(root);
        NormalLogAssisstant.Active = true;
        NormalLogAssisstant.Begin();
        NormalLogAssisstant.Printf("hello");
        NormalLogAssisstant.End();
        NormalLogAssisstant.Printf("after end");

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
        Assert.Equal("hello\r\n", File.ReadAllText(Directory.GetFiles(root + "/Normal")[0]));
        string sync = File.ReadAllText(Directory.GetFiles(root + "/Sync")[0]);
        Assert.StartsWith("frameNum: ", sync);
        Assert.Contains("\r\n_bodyRadius=100\r\n", sync);
    }

    // Facebook sign-in: the SDK initialises with nobody signed in; only the test's own user signs in and gets a name and picture.
    [Fact]
    public void FacebookSignsInOnlyTheTestUser()
    {
        FaceBookManager fb = FaceBookManager.Instace;
        var logins = new List<string>();
        string name = null;
        Texture icon = null;
        fb.OnLoginCallback = (id, token) => logins.Add(id);
        fb.OnGetNameCallback = n => name = n;
        fb.OnGetMeIconCallback = t => icon = t;
        try
        {
            fb.Init();
            fb.Login();
            Assert.False(fb.IsLoginIn);
            Assert.Empty(logins);

            FB.SetTestUser("Ann");
            fb.Login();
            Assert.True(fb.IsLoginIn);
            Assert.Single(logins);
            Assert.Equal("Ann", name);
            Assert.NotNull(icon);
        }
        finally
        {
            fb.LogOut();
            FB.SetTestUser(null);
            fb.OnLoginCallback = null;
            fb.OnGetNameCallback = null;
            fb.OnGetMeIconCallback = null;
        }
        Assert.False(fb.IsLoginIn);
    }

    // In-app purchase: the "purchase" command opens the test window; buying gold.1000 there ends in OnPurchaseFailed,
    // as the store is never paid; "purchase close" closes it again.
    [Fact]
    public void BuyingGoldEndsInThePurchaseFailure()
    {
        var logs = new List<string>();
        Application.LogCallback onLog = (text, stack, type) => logs.Add(text);
        Application.logMessageReceived += onLog;
        AppTestSupport.Start();
        try
        {
            Assert.True(CommandManager.Exec("purchase"));
            PlayerLoop.Frame(0.03f);
            Purchaser purchaser = GameObject.Find("UI Root/PurchaseTestWindow(Clone)").GetComponent<Purchaser>();
            purchaser.BuyConsumable();
            Assert.Contains(logs, l => l.StartsWith("OnPurchaseFailed: FAIL. Product: 'gold.1000'"));
            Assert.DoesNotContain(logs, l => l.StartsWith("ProcessPurchase"));
            Assert.Equal(0, purchaser.Score);

            CommandManager.Exec("purchase close");
            PlayerLoop.Frame(0.03f);
            Assert.Null(GameObject.Find("UI Root/PurchaseTestWindow(Clone)"));
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
    }
}
