using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static UiTestSupport;

// Jobs 6, 31 and 32 from the program's start: the loading window, the bot command and the player's scene's debug
// console.
public class UiTests : GameTest
{
    // Job 6: the start closes the loading window zeroed. Opened again, it shows the progress of the bundles that were
    // loading at the last resource GC (here the message box's prefab, opened just before), until they are in.
    [Fact]
    public void LoadingWindowShowsResourceProgress()
    {
        StartTestSupport.Login();
        UISlider progress = UIResourceController.Instance.GetWindow(UIResourceName.WIN_Loading).GetComponent<UILoadingWindow>().ProgressSlider;
        Assert.Equal(0f, progress.value);

        GlobalViewControllerManager global = ViewControllerManager.ViewGlobalManager;
        global.OpenLoading();
        global.ShowMessageBox("t", "text", null);
        ResourceManagerInstance.ExecGC();   // the GC round that the "gc" command asks for
        Tick(100);
        Assert.Equal(0f, progress.value);
        StartTestSupport.RunUntil(() => progress.value == 1f);
        Assert.NotNull(StartTestSupport.Window(UIResourceName.WIN_MessageBox));
    }

    // Job 31: the "bot 1" command switches the client bot on; its first action, the login, connects to the login
    // server of the last login's server (PlayerPrefs), the shipped row pointed at this test's port; "bot -1" ends it.
    [Fact]
    public void BotCommandStartsTheBotWhichLogsIn()
    {
        StartTestSupport.Login();
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        try
        {
            PlayerPrefs.SetInt("ServerId", 10);
            ViSealedDB<ServerConfigViewStruct>.GetData(10).BasePort = ((IPEndPoint)server.LocalEndpoint).Port;
            CommandManager.Exec("bot 1");
            Assert.True(ViewControllerManager.botController.IsCurrentAction<BotAction_Login>());
            Task<TcpClient> login = server.AcceptTcpClientAsync();
            StartTestSupport.RunUntil(() => login.IsCompleted);
            login.Result.Dispose();
            CommandManager.Exec("bot -1");
            Assert.Null(ViewControllerManager.botController);
        }
        finally
        {
            server.Stop();
        }
    }

    // Job 32: the start's log lines open the scene's debug console. A line is listed in the all grid and in its
    // level's grid, whose count it raises; a line over 120 characters is listed in pieces.
    [Fact]
    public void DebugConsoleListsLogLinesByTheirLevel()
    {
        StartTestSupport.Login();
        UIDebugWindow console = GameObject.Find("UI Root/UIDebugWindow").GetComponent<UIDebugWindow>();
        Assert.True(console.IsShow());
        int logs = console.GridLog.childCount, warnings = console.GridWarning.childCount;

        Debug.Log(new string('a', 130));
        Debug.LogWarning("warned");
        Transform all = console.GridLogAll;
        Assert.EndsWith(">warned[-]", all.GetChild(all.childCount - 1).GetComponent<UILabel>().text);
        Assert.Matches("^a+$", all.GetChild(all.childCount - 2).GetComponent<UILabel>().text);
        Assert.Equal((logs + 2, warnings + 1), (console.GridLog.childCount, console.GridWarning.childCount));
        Assert.Equal((warnings + 1).ToString(), console.LogLabels[1].text);
    }
}
