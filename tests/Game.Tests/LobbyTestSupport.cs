// Support for LobbyTests and MatchTests: the program from its start, with the game's server stand-in
// (stubs/GameServer) running in this process on a free port of this machine.
using System;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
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
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        ViSealedDB<ServerConfigViewStruct>.GetData(GameServer.SERVER_ID).BasePort = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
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

    /// <summary>The slot number that a node of a received property tree registered under (the address of LobbyServer.Update).</summary>
    public static ushort Slot(ViReceiveProperty property, ViReceiveDataNode node)
    {
        var slots = (System.Collections.IList)typeof(ViReceiveProperty).GetField("_propertyList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(property);
        return (ushort)slots.IndexOf(node);
    }
}

// HallViewTests' own base server (issue 15's window tests play the server's part themselves): a listener on loopback
// in the wire format of ViExternalNet (u32 length, then the body) and ViRPCExecerManager/ViRPCInvoker. The lobby and
// match tests run against stubs/GameServer; this goes once HallViewTests does too.
sealed class LobbyServer : IDisposable
{
    public const ulong ACCOUNT_ID = 0x0000000000000001, PLAYER_ID = 0x0100000000000002, MAILBOX_ID = 0x0400000000000003,
        PARTY_ID = 0x0900000000000004, FRIENDS_ID = 0x0600000000000006, ROOM_ID = 0x0A00000000000005;
    readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
    public TcpClient Link;
    Socket _client;

    public LobbyServer()
    {
        _listener.Start();
    }

    public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

    /// <summary>Runs game frames until the client has opened a link to this server.</summary>
    public void Accept()
    {
        Until(() => _listener.Pending());
        Link = _listener.AcceptTcpClient();
        Link.NoDelay = true;
        Until(() => (_client = Client()) != null);
    }

    /// <summary>Sends [u32 space ID][u16 funcID][body]; once the client's socket holds it all, runs the frames that read and handle it.</summary>
    public void Send(ushort funcID, Action<ViOStream> body)
    {
        ViOStream OS = new ViOStream();
        OS.Append((uint)0);
        OS.Append(funcID);
        if (body != null) body(OS);
        byte[] frame = new byte[OS.Length + 4];
        BitConverter.TryWriteBytes(frame, OS.Length);
        Array.Copy(OS.Cache, 0, frame, 4, OS.Length);
        Link.GetStream().Write(frame, 0, frame.Length);
        TestSetup.Until(() => _client.Available >= frame.Length, () => Thread.Sleep(1));
        for (int i = 0; i < 10; i++) Pump();
    }

    // The game's end of the link, once connected: the socket of a NetManager link whose local port is the far end's of Link.
    Socket Client()
    {
        foreach (string link in new[] { "_network", "_baseNetwork", "_gameNetwork" })
        {
            ViNet net = ((NetWork)typeof(NetManager).GetField(link, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(NetManager.Instance)).Net;
            Socket socket = net == null ? null : ((TcpClient)typeof(ViExternalNet).GetField("_client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(net)).Client;
            if ((socket?.LocalEndPoint as IPEndPoint)?.Port == ((IPEndPoint)Link.Client.RemoteEndPoint).Port) return socket;
        }
        return null;
    }

    /// <summary>An entity entering with the properties its property struct writes.</summary>
    public void Enter(ushort funcID, ulong ID, uint packID, Action<ViOStream> properties)
    {
        Send(funcID, OS => { OS.Append(ID); OS.Append(packID); if (properties != null) properties(OS); });
    }

    /// <summary>The Player entity, as the base server sends it after the login: its own properties, then the hall.</summary>
    public Player EnterPlayer(PlayerProperty property)
    {
        Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, PLAYER_ID, 2, property.Write);
        return Player.Instance;
    }

    /// <summary>The player with its mailbox (the hall's match window reads it), as after a login with a role.</summary>
    public Player EnterHall(PlayerProperty property, params MailProperty[] mails)
    {
        Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, MAILBOX_ID, 3, OS => ViSerializer<MailProperty>.Append(OS, new System.Collections.Generic.List<MailProperty>(mails)));
        return EnterPlayer(property);
    }

    /// <summary>A property update of one slot (Lobby.Slot) of the entity with this pack ID.</summary>
    public void Update(uint packID, ushort slot, Action<ViOStream> update)
    {
        Send(ViRPCExecerManager.ENTITY_PROPERTY_UPDATE, OS => { OS.Append(packID); OS.Append((byte)1); OS.Append(slot); update(OS); });
    }

    /// <summary>Runs frames until the client sent a whole message; returns its body.</summary>
    public ViIStream Receive()
    {
        Until(() => Link.Available >= 4);
        byte[] head = Read(4);
        ViIStream IS = new ViIStream();
        byte[] body = Read(BitConverter.ToInt32(head, 0));
        IS.Init(body, 0, body.Length);
        return IS;
    }

    /// <summary>Skips the client's calls up to the one of this method; IS is left at its arguments.</summary>
    public ViIStream ReceiveCall(ushort method, ulong entityID)
    {
        while (true)
        {
            ViIStream IS = Receive();
            IS.Read(out byte licence);
            IS.Read(out ushort funcID);
            IS.Read(out ulong ID);
            if (funcID == method && ID == entityID) return IS;
        }
    }

    byte[] Read(int size)
    {
        byte[] data = new byte[size];
        for (int got = 0; got < size;)
        {
            Until(() => Link.Available > 0);
            got += Link.GetStream().Read(data, got, size - got);
        }
        return data;
    }

    // The network part of a game frame, as GameApplication.Update/LateUpdate and GameClient run it.
    static void Pump()
    {
        NetManager.Instance.Update0();
        ViAsynExecer.UpdateAll(0.033f);
        VisualAsynDelegate.Instance.Update();
        NetManager.Instance.Update1();
    }

    static void Until(Func<bool> done)
    {
        TestSetup.Until(done, () => { Pump(); Thread.Sleep(1); });
    }

    public void Dispose()
    {
        if (Link != null) Link.Close();
        _listener.Stop();
    }
}
