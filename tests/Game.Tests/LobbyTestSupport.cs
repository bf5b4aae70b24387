// Support for the tests of the hall and the match: the program from its start, with the game's server stand-in
// (stubs/GameServer) running in this process on a free port of this machine.
using System;
using System.Threading;
using UnityEngine;

static class Lobby
{
    public static GameServer Server;
    public static PlayerData Data;

    /// <summary>
    /// Job 7's login as a user makes it: the program's start to the login window (StartTestSupport.Login), the server
    /// on the loaded login row moved to a free port, the name typed and the login button clicked.
    /// </summary>
    public static void Login(string userName)
    {
        UILoginWindow login = StartTestSupport.Login();
        ViSealedDB<ServerConfigViewStruct>.GetData(GameServer.SERVER_ID).BasePort = StartTestSupport.FreePort();
        Data = PlayerData.Load(PlayerData.DefaultFile);
        Server = new GameServer(Data);
        Server.Start();
        login.LoginInput.value = userName;
        Click(login, "LoginButton");
    }

    /// <summary>Job 8 after the login: the create-role window's random name and create; the Player enters the hall.</summary>
    public static Player Hall()
    {
        UICreatePlayerWindow create = Window<UICreatePlayerWindow>();
        Click(create, "RandomButton");
        Until(() => create.PlayerNameInput.value.Length > 0);
        Click(create, "CreateButton");
        Until(() => Player.Instance != null && PartyMatch.Instance != null);
        return Player.Instance;
    }

    public static void Stop()
    {
        if (Server != null)
        {
            Server.Stop();
            Server = null;
        }
    }

    /// <summary>One frame of the program, then of the server.</summary>
    public static void Frame()
    {
        PlayerLoop.Frame(1 / 30f);
        if (Server != null)
        {
            Server.Update();
        }
        Thread.Sleep(1);
    }

    public static void Until(Func<bool> done)
    {
        TestSetup.Until(done, Frame);
    }

    /// <summary>Runs frames until the server printed the line of a call it got.</summary>
    public static void Got(string call)
    {
        Until(() => Server.Log.Contains(call));
    }

    /// <summary>The shipped window T (named after its prefab), once frames have opened it.</summary>
    public static T Window<T>() where T : UIBaseWindow
    {
        Until(() => StartTestSupport.Window(typeof(T).Name) != null);
        return StartTestSupport.Window(typeof(T).Name).GetComponent<T>();
    }

    /// <summary>A click on the object at path inside the window.</summary>
    public static void Click(Component window, string path)
    {
        UiTestSupport.Click(window.transform.Find(path).gameObject);
    }
}
