// Test-only: plays the game's login/base server on loopback, in the wire format of the game's own
// ViExternalNet (u32 length, then the body) and ViRPCExecerManager/ViRPCInvoker (see their headers).
using System;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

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
        Lobby.Until(() => _listener.Pending());
        Link = _listener.AcceptTcpClient();
        Link.NoDelay = true;
        Lobby.Until(() => (_client = Client()) != null);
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
        for (int i = 0; i < 10; i++) Lobby.Pump();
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
        Lobby.Until(() => Link.Available >= 4);
        byte[] head = Read(4);
        ViIStream IS = new ViIStream();
        byte[] body = Read(BitConverter.ToInt32(head, 0));
        IS.Init(body, 0, body.Length);
        return IS;
    }

    /// <summary>
    /// True when the client called this method before a ping the player is made to send now (the link keeps the
    /// order; other calls are read and dropped).
    /// </summary>
    public bool Sent(ushort method)
    {
        PlayerCenterInvoker.Ping(Player.Instance, 0);
        bool sent = false;
        for (ushort funcID = 0; funcID != (ushort)PlayerCenterMethod.METHOD_19_Ping;)
        {
            ViIStream IS = Receive();
            IS.Read(out byte licence);
            IS.Read(out funcID);
            sent |= funcID == method;
        }
        return sent;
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
            Lobby.Until(() => Link.Available > 0);
            got += Link.GetStream().Read(data, got, size - got);
        }
        return data;
    }

    public void Dispose()
    {
        if (Link != null) Link.Close();
        _listener.Stop();
    }
}

static class Lobby
{
    /// <summary>The network part of a game frame, as GameApplication.Update/LateUpdate and GameClient run it.</summary>
    public static void Pump()
    {
        NetManager.Instance.Update0();
        ViAsynExecer.UpdateAll(0.033f);
        VisualAsynDelegate.Instance.Update();
        NetManager.Instance.Update1();
    }

    public static void Until(Func<bool> done)
    {
        TestSetup.Until(done, () => { Pump(); Thread.Sleep(1); });
    }

    /// <summary>
    /// What GameApplication.Start sets up for the network (serializers, entity types) and the UI
    /// (scene object, screen managers); the login row (id 10, the one the login button forces)
    /// points at the given port on this machine.
    /// </summary>
    public static void Start(int port)
    {
        ViSerializer.Start();
        SYVELIONormalDataEx.Start();
        SYVELIOScript.Start();
        ServerConfigViewStruct row = new ServerConfigViewStruct { ID = 10, Name = "local", BaseIP = "127.0.0.1", BasePort = port };
        ViSealedDB<ServerConfigViewStruct>.Datas[10] = row;
        ViSealedDB<ServerConfigViewStruct>.Array.Clear();
        ViSealedDB<ServerConfigViewStruct>.Array.Add(row);

        UiTestSupport.Scene();
        ViewControllerManager.Start();
    }

    /// <summary>The slot number that a node of a received property tree registered under (its update address).</summary>
    public static ushort Slot(ViReceiveProperty property, ViReceiveDataNode node)
    {
        var slots = (System.Collections.IList)typeof(ViReceiveProperty).GetField("_propertyList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(property);
        return (ushort)slots.IndexOf(node);
    }

    /// <summary>A window (UiTestSupport.Window) whose item-list panels hold their item script on the item template.</summary>
    public static T Window<T>() where T : UIBaseWindow
    {
        T window = UiTestSupport.Window<T>();
        foreach (UIBasePanel panel in window.GetComponentsInChildren<UIBasePanel>(true))
            for (Type type = panel.GetType(); type != null; type = type.BaseType)
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(UIBaseItemListPanel<,>) && !type.GetGenericArguments()[1].IsAbstract)
                    typeof(UiTestSupport).GetMethod("Add").MakeGenericMethod(type.GetGenericArguments()[1]).Invoke(null, new[] { type.GetField("ItemTemplate").GetValue(panel) });
        return window;
    }

    /// <summary>A tab of a window's tab bar (a label with a toggle).</summary>
    public static GameObject Tab()
    {
        GameObject tab = new GameObject("tab");
        tab.AddComponent<UIToggle>();
        tab.AddComponent<UILabel>();
        return tab;
    }

    /// <summary>The full login of job 7 up to the base link that carries the entities.</summary>
    public static LobbyServer Login(string userName)
    {
        LobbyServer server = new LobbyServer();
        Start(server.Port);
        UILoginWindow login = UiTestSupport.Window<UILoginWindow>();
        login.SeverItemTemplate.AddComponent<UILabel>();
        ViewControllerManager.EnterLogin();
        login.LoginInput.value = userName;
        login.OnLoginMsg();
        server.Accept();
        server.Send(ViRPCExecerManager.RECONNECT, OS => { OS.Append("127.0.0.1"); OS.Append(server.Port); });
        server.Accept();
        return server;
    }
}
