using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static UiTestSupport;

// Issue 8 and jobs 6, 12, 20, 31, 32: windows opened through their ViewControllers, driven by NGUI events.
public class UiTests : GameTest
{
    public UiTests()
    {
        Scene();
    }

    // Issue 8 and job 6: a message box shows through GlobalViewControllerManager, a click on its button runs the
    // game's handler and callback, the queued box takes its place, and the last click hides the window.
    [Fact]
    public void MessageBoxButtonsRunCallbacksAndHide()
    {
        UIMessageBoxWindow box = Window<UIMessageBoxWindow>();
        Button(box.BtnApply, box.BtnYesClickMsg);
        Button(box.BtnCancel, box.BtnCancelClickMsg);
        var calls = new List<string>();
        GlobalViewControllerManager global = Global();

        global.ShowMessageBox("t1", "first", Callback.Make(() => calls.Add("apply")));
        global.ShowMessageBox("t2", "second", null, Callback.Make(() => calls.Add("cancel")));
        Assert.True(box.IsShow());
        Assert.Equal("first", box.Text.text);
        Assert.False(box.BtnCancel.activeSelf);

        Click(box.BtnApply);
        Assert.True(box.IsShow());
        Assert.Equal("second", box.Text.text);
        Assert.False(box.BtnApply.activeSelf);

        Click(box.BtnCancel);
        Assert.Equal(new[] { "apply", "cancel" }, calls);
        Assert.False(box.IsShow());
    }

    // Job 6: the loading window shows the progress of the bundles that must load, and starts at zero next time.
    [Fact]
    public void LoadingWindowShowsResourceProgress()
    {
        UILoadingWindow loading = Window<UILoadingWindow>();
        Global().OpenLoading();
        Assert.True(loading.IsShow());

        string dir = TestSetup.Folder();
        Directory.CreateDirectory(Path.Combine(dir, UnityAssisstant.GROUP_PRO, "ui"));
        ResourceManager.URL = dir + "/";
        ResourceManagerInstance.Instance.Load(UnityAssisstant.GROUP_PRO, "ui", true);
        ResourceManagerInstance.ExecGC();
        Tick(100);
        Assert.Equal(0f, loading.ProgressSlider.value);
        ResourceManagerInstance.Update();
        ResourceManagerInstance.Update();
        Tick(100);
        Assert.Equal(1f, loading.ProgressSlider.value);

        ViewControllerManager.ViewGlobalManager.CloseLoading();
        Assert.False(loading.IsShow());
        Assert.Equal(0f, loading.ProgressSlider.value);
    }

    // Job 12: the hall's room mode (EnterRoomModel, behind the play window's room button) opens the custom room; "add
    // AI" fills the first free seat of its side, and the room list shows the fixed rooms until one is picked.
    [Fact]
    public void CustomRoomAddsAIAndListsRooms()
    {
        UICustomModeWindow room = RoomWindow();
        InviteDragDropContainer top = room.TopContainerList[0], bottom = room.BottomContainerList[0];
        GameObject addTop = Child(room.gameObject, "AddTopAIBtn");
        UIEventListener.Get(addTop).onClick = room.OnAddAIBtnClickMsg;
        GameObject look = Button(Child(room.gameObject, "LookRoom"), room.OnBtnLookRoomMsg);
        GameObject pick = Button(Child(room.UIRoomPanel, "Room"), room.OnRoomSelectMsg);
        ViewControllerManager.ViewHallManager.Start();

        ViewControllerManager.ViewHallManager.EnterRoomModel();
        Assert.True(room.IsShow());
        Click(addTop);
        Assert.True(top.IsAIPlayer && top.AIRoot.activeSelf);
        Assert.False(bottom.IsHasPlayer);
        Assert.Equal("player_blue_1", top.PlayerFrame.spriteName);

        Click(look);
        Assert.True(room.UIRoomPanel.activeSelf);
        Assert.Equal(new[] { "房间1", "房间2", "房间3" }, Array.ConvertAll(room.RoomGrid.GetComponentsInChildren<UILabel>(), l => l.text));
        Click(pick);
        Assert.False(room.UIRoomPanel.activeSelf);
    }

    // Drag and drop: a player dragged onto an empty seat moves there through the window's controller, and the master
    // mark goes with it; dropped on a computer's seat, it goes back where it came from.
    [Fact]
    public void DraggedPlayerMovesToTheSeatItIsDroppedOn()
    {
        UICustomModeWindow room = RoomWindow();
        InviteDragDropContainer first = room.TopContainerList[0], empty = room.BottomContainerList[0], ai = room.BottomContainerList[1];
        ViewControllerManager.ViewHallManager.Start();
        ViewControllerManager.ViewHallManager.EnterRoomModel();
        var self = new PlayerReceiveProperty();
        room.AddPlayer(new UIPlayerStruct(0, ref self));
        room.AddAI(3);
        PlayerLoop.Frame(0.1f);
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

    // Job 20: WebViewController.OpenUrl opens the web window, whose web view loads the page (from this machine).
    [Fact]
    public void WebWindowLoadsThePage()
    {
        UIWebWindow web = Window<UIWebWindow>();
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        string host = "localhost:" + ((IPEndPoint)port.LocalEndpoint).Port;
        port.Stop();
        using var server = new HttpListener();
        server.Prefixes.Add("http://" + host + "/");
        server.Start();
        Task<HttpListenerContext> request = server.GetContextAsync();

        Global().OpenWebView(host + "/page.html");
        Assert.True(web.IsShow());
        UniWebView view = web.WebObj.GetComponent<UniWebView>();
        bool? loaded = null;
        view.OnLoadComplete += (v, success, error) => loaded = success;
        Assert.True(request.Wait(60000));
        Assert.Equal("/page.html", request.Result.Request.Url.AbsolutePath);
        request.Result.Response.Close(Encoding.UTF8.GetBytes("<html>page</html>"), false);
        TestSetup.Until(() => loaded != null, () => { Thread.Sleep(10); PlayerLoop.Frame(0.01f); });
        Assert.True(loaded);
    }

    // Job 31: the "bot 1" command switches the client bot on; its first action, the login, connects to the login
    // server of the last picked server (PlayerPrefs), here a row pointing at this machine.
    [Fact]
    public void BotCommandStartsTheBotWhichLogsIn()
    {
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        int id = PlayerPrefs.GetInt("ServerId");
        ViSealedDB<ServerConfigViewStruct>.Datas[id] = new ServerConfigViewStruct { ID = id, BaseIP = IPAddress.Loopback.ToString(), BasePort = ((IPEndPoint)server.LocalEndpoint).Port };
        CommandManager.Start();
        try
        {
            CommandManager.Exec("bot 1");
            Assert.True(ViewControllerManager.botController.isActive);
            Assert.True(ViewControllerManager.botController.IsCurrentAction<BotAction_Login>());
            Task<TcpClient> login = server.AcceptTcpClientAsync();
            Tick(2000);
            Assert.True(login.Wait(60000));
            login.Result.Dispose();
            CommandManager.Exec("bot -1");
            Assert.Null(ViewControllerManager.botController);
        }
        finally
        {
            server.Stop();
        }
    }

    // Job 32: a log line opens the debug console (LogManager's DebugViewController), which lists it; a line typed
    // into its input goes on Enter through UIDebugWindow's submit to CommandManager.
    [Fact]
    public void LogOpensDebugConsoleWhoseInputRunsCommands()
    {
        UIDebugWindow console = Window<UIDebugWindow>();
        console.LogLabelTemplate.AddComponent<UILabel>();
        Type logs = typeof(UIBaseWindow).Assembly.GetType("LogManager");   // internal to the game
        logs.GetMethod("Start").Invoke(logs.GetProperty("Instance").GetValue(null), null);
        CommandManager.Start();

        Debug.Log("first line");
        Assert.True(console.IsShow());
        Debug.LogWarning("second line");
        Assert.Equal(new[] { "first line", "second line" }, Array.ConvertAll(console.GridLogAll.GetComponentsInChildren<UILabel>(), l => l.text.Substring(l.text.IndexOf('>') + 1).Replace("[-]", "")));
        Assert.Single(console.GridWarning.GetComponentsInChildren<UILabel>(true));

        console.TextInput.value = "frame 20";
        Input.SetKey(KeyCode.Return, true);
        PlayerLoop.Frame(0.03f);
        Input.SetKey(KeyCode.Return, false);
        PlayerLoop.Frame(0.03f);
        Assert.Equal(20, Application.targetFrameRate);
        Assert.Equal("", console.TextInput.value);
    }

    static void Drag(GameObject item, GameObject onto)
    {
        Send(item, "OnDragStart", null);
        Send(item, "OnDrag", new Vector2(0f, -100f));
        UICamera.hoveredObject = onto;
        Send(onto, "OnDragOver", item);
        Send(item, "OnDragEnd", null);
    }

    // The custom room window with its seats, named by their index as the prefab names them: two at the top, two below,
    // empty; a computer's mark takes clicks.
    static UICustomModeWindow RoomWindow()
    {
        UICustomModeWindow room = Window<UICustomModeWindow>();
        room.RoomNameTemplate.AddComponent<UILabel>();
        Add<InviteDragItem>(room.PlayerTemplate);
        for (int i = 0; i < 4; i++)
        {
            InviteDragDropContainer seat = Add<InviteDragDropContainer>(Child(room.gameObject, i.ToString()));
            seat.IsTopGrid = i < 2;
            seat.AIRoot.AddComponent<BoxCollider>();
            seat.TargetPlayer = null;
            (seat.IsTopGrid ? room.TopContainerList : room.BottomContainerList).Add(seat);
        }
        return room;
    }
}
