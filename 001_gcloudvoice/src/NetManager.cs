/*
 * Singleton that owns every client connection and routes their events: a first link to the
 * configured base server, a second base link opened at the address that server sends back, a TCP
 * game link, an in-process local link and a RakNet UDP link to the cell. Init must run first; it
 * loads the server config, sets up each link and wires the callbacks. Login methods start
 * connections, the connect callbacks send the login message, and the created-entity callbacks call
 * OnCreateEntity on the new entities. Update0 and Update1 must be called regularly: Update0 drains
 * incoming messages of each link and polls RakNet, and Update1 runs each connected link's packet
 * update.
 */
using UnityEngine;
using System;
using SYVELIOClient;
using RakNet;

public class NetManager : ViDeletableInterface
{
    /// <summary>
    /// Created when the class loads, so Instance is never null, but none of the links can be used
    /// until Init runs.
    /// </summary>
    private static NetManager _instance = new NetManager();
    public static NetManager Instance { get { return _instance; } }
    public static readonly int Packet_Length_Max = 8192;

    /// <summary>
    /// _baseIP and _basePort hold the address given by OnReconnect, which OnNetExceptionFromBase
    /// reuses to retry the second base link.
    /// </summary>
    private int _basePort = 0;
    private string _baseIP = string.Empty;
    private int _serverID = 0;
    /// <summary>
    /// Shared retry counter for the first and second base links: both exception handlers increment
    /// it and stop at 10, and a successful connect on either link resets it to 0. The game link
    /// does not use it.
    /// </summary>
    private int _tryConnectCount = 0;
    private ServerConfigViewStruct _serverConfig;

    /// <summary>
    /// _network is the first base connection, made to the configured BaseIP and BasePort;
    /// _baseNetwork is opened at the address reported through OnReconnect; _gameNetwork is the TCP
    /// game link; _localNetwork runs in-process.
    /// </summary>
    private NetWork _network = new NetWork();
    private NetWork _baseNetwork = new NetWork();
    private NetWork _gameNetwork = new NetWork();
    private RakNetWork _gameRakNetwork = new RakNetWork();
    private NetWork _localNetwork = new NetWork();

    public int ServerID
    {
        get { return _serverID; }
        set { _serverID = value; }
    }

    public ServerConfigViewStruct ServerConfig
    {
        get { return _serverConfig; }
    }

    public RakNetWork RakNetwork
    {
        get { return _gameRakNetwork; }
    }

    /// <summary>
    /// One input stream shared by every RakNet message; OnMessageFromRakNet re-initialises it for
    /// each packet, so anything that reads it must finish before the next packet is handled.
    /// </summary>
    static ViIStream IS = new ViIStream();

    public void Init(int serverID)
    {
        _serverID = serverID;

        // Looks up the config row keyed by serverID; LoginToBase later reads BaseIP and BasePort
        // from it.
        _serverConfig = ViSealedDB<ServerConfigViewStruct>.GetData(_serverID);

        // The self mask is 2 + 4 = 6 and the other mask is 4; each NetWork passes both to its RPC
        // manager. The local link gets the self mask for both, so other entities on it use the
        // same mask as the local one.
        ushort selfPropertyMask = 2 + 4;
        ushort otherPropertyMask = 4;

        _network.Init(selfPropertyMask, otherPropertyMask);
        _baseNetwork.Init(selfPropertyMask, otherPropertyMask);
        _gameNetwork.Init(selfPropertyMask, otherPropertyMask);

        _localNetwork.Init(selfPropertyMask, selfPropertyMask);
        _gameRakNetwork.Init();

        // The RakNet link is started before its callbacks are set; this is harmless because
        // RakNetWork raises them only from its Update.
        InitLocalRPCManager();
        InitBaseRPCManager();
        InitGameRPCManager();
    }

    private void InitLocalRPCManager()
    {
        // The local and game RPC managers set IgnoreLicence; the base managers do not.
        _localNetwork.RPCManager.IgnoreLicence = true;

        _localNetwork.RPCManager.OnSelfCreatedExecer = OnSelfEntityCreatedFromLocal;
    }

    private void InitBaseRPCManager()
    {
        // The first base link reacts only to connect, disconnect, exceptions and OnReconnect; all
        // other base traffic is handled on _baseNetwork.
        _network.ConnectCallback = OnConnect;
        _network.DisconnectCallback = OnDisconnect;
        _network.NetExceptionCallback = OnNetException;

        // The server on the first link sends the address to reconnect to; OnReconnect then logs
        // into _baseNetwork there, using the same login content.
        _network.RPCManager.OnReconnect = OnReconnect;


        _baseNetwork.ConnectCallback = OnConnectFromBase;
        _baseNetwork.DisconnectCallback = OnDisconnectFromBase;
        _baseNetwork.NetExceptionCallback = OnNetExceptionFromBase;

        _baseNetwork.RPCManager.SystemMessageExecer = OnSystemMessageFromBase;
        _baseNetwork.RPCManager.OnLoginResult = OnLoginResultFromBase;
        _baseNetwork.RPCManager.OnSelfCreatedExecer = OnSelfEntityCreatedFromBase;
        _baseNetwork.RPCManager.OnSelfMessageExecer = OnSelfMessageFromBase;
        _baseNetwork.RPCManager.OnExecBusyExecer = OnRPCExecBusyFromBase;
        _baseNetwork.RPCManager.OnEntityEnterExecer = OnEntityEnterFromBase;
        _baseNetwork.RPCManager.OnEntityLeaveExecer = OnEntityLeaveFromBase;
        _baseNetwork.RPCManager.OnGameStartExecer = OnGameStartFromBase;
        _baseNetwork.RPCManager.OnGameTimeExecer = OnGameTimeFromBase;
        _baseNetwork.RPCManager.OnPing = OnPingFromBase;
    }

    private void InitGameRPCManager()
    {
        _gameNetwork.RPCManager.IgnoreLicence = true;

        _gameNetwork.ConnectCallback = OnConnectFromGame;
        _gameNetwork.DisconnectCallback = OnDisconnectFromGame;
        _gameNetwork.NetExceptionCallback = OnNetExceptionFromGame;

        _gameNetwork.RPCManager.SystemMessageExecer = OnSystemMessageFromGame;
        _gameNetwork.RPCManager.OnLoginResult = OnLoginResultFromGame;
        _gameNetwork.RPCManager.OnSelfCreatedExecer = OnSelfEntityCreatedFromGame;
        _gameNetwork.RPCManager.OnSelfMessageExecer = OnSelfMessageFromGame;
        _gameNetwork.RPCManager.OnExecBusyExecer = OnRPCExecBusyFromGame;
        _gameNetwork.RPCManager.OnEntityEnterExecer = OnEntityEnterFromGame;
        _gameNetwork.RPCManager.OnEntityLeaveExecer = OnEntityLeaveFromGame;
        _gameNetwork.RPCManager.OnGameStartExecer = OnGameStartFromGame;
        _gameNetwork.RPCManager.OnGameTimeExecer = OnGameTimeFromGame;

        //raknet
        _gameRakNetwork.ConnectCallback = OnConnectFromRakNet;
        _gameRakNetwork.DisconnectCallback = OnDisconnectFromRakNet;
        _gameRakNetwork.MessageCallback = OnMessageFromRakNet;
    }

    /// <summary>
    /// Releases all five links, including the RakNet peer, so Init must run again before any link
    /// is used.
    /// </summary>
    public void Destroy()
    {
        _network.Destroy();
        _baseNetwork.Destroy();
        _gameNetwork.Destroy();
        _localNetwork.Destroy();
        _gameRakNetwork.Destroy();
    }

    /// <summary>
    /// Leaves the base links up. The RakNet peer is only disconnected and not destroyed, so
    /// ConnectToCell can reuse it for the next game.
    /// </summary>
    public void ClearGame()
    {
        _gameNetwork.Destroy();
        _localNetwork.Destroy();
        _gameRakNetwork.Disconnect();
    }

    /// <summary>
    /// Called when the second base link is lost and the player returns to login; game links are
    /// left to ClearGame.
    /// </summary>
    public void ClearHall()
    {
        _network.Destroy();
        _baseNetwork.Destroy();
    }

    /// <summary>
    /// The address "local" makes NetWork.Login create an in-process net instead of a socket; port 0
    /// and the empty login content are passed unchanged.
    /// </summary>
    public void LoginToLocal()
    {
        _localNetwork.Login("local", 0, string.Empty);
    }

    /// <summary>
    /// Connects the first base link to the configured address. That NetWork keeps the login text,
    /// and OnConnectFromBase later sends it over the second link.
    /// </summary>
    public void LoginToBase(string loginContent)
    {
        _network.Login(_serverConfig.BaseIP, _serverConfig.BasePort, loginContent);
    }

    /// <summary>
    /// Uses the TCP port of the current GameRoom; without a room it only logs a notice.
    /// </summary>
    public void LoginToGame(string loginContent)
    {
        if (GameRoom.Instance != null)
        {
            var property = GameRoom.Instance.Property;

            _gameNetwork.Login(property.GameIP, property.GameTCPPort, loginContent);
        }
        else
        {
            ViDebuger.Notice("connect to game failed...");
        }
    }

    /// <summary>
    /// Offline and replay games skip the network. Otherwise RakNet connects using the room's UDP
    /// port, narrowed to ushort, and its UDP password.
    /// </summary>
    public void ConnectToCell()
    {
        if (GameClient.Instance.IsOffline || GameClient.Instance.IsReplay)
        {
            // A local or replay game has no cell server: the loaded client starts the local one.
            CellPlayerRakNetInvoker.StartGame();
        }
        else if (GameRoom.Instance != null)
        {
            var property = GameRoom.Instance.Property;

            _gameRakNetwork.Connect(property.GameIP, (ushort)property.GameUDPPort, property.GameUDPPassword);
        }
    }

    /// <summary>
    /// A connect on the first base link resets the shared retry counter.
    /// </summary>
    private void OnConnect(ViAsynExecer loader)
    {
        _tryConnectCount = 0;
    }

    /// <summary>
    /// Runs when the second base link connects and sends the login message. The append order is the
    /// layout the server reads: byte entity type, ushort function id, the version ID, then the
    /// login content that came from the first link.
    /// </summary>
    private void OnConnectFromBase(ViAsynExecer loader)
    {
        _tryConnectCount = 0;

        //bind login to base
        byte entityType = 0/*entityType.Account*/;
        ushort funcID = 60009/*GetSecretID.LoginToBase*/;

        var net = _baseNetwork.Net;
        net.ResetSendStream();

        net.OS.Append(entityType);
        net.OS.Append(funcID);
        //append app version
        net.OS.Append(SYVELIOVersion.ID);
        net.OS.Append(_baseNetwork.LoginContent);

        net.Update();
    }

    /// <summary>
    /// Remembers the address for retries, then opens the second base link with the first link's
    /// login content. NetWork.Login ignores the call while a connect is already pending.
    /// </summary>
    private void OnReconnect(string ip, int port)
    {
        _baseIP = ip;
        _basePort = port;

        _baseNetwork.Login(ip, port, _network.LoginContent);
    }

    private void OnDisconnect()
    {

    }

    /// <summary>
    /// Losing the second base link shows a message box; closing it clears the base links and
    /// returns to the login view.
    /// </summary>
    private void OnDisconnectFromBase()
    {
        ViewControllerManager.ViewGlobalManager.ShowMessageBox(string.Empty, (string)GameString.FOMAT_Disconnected, Callback.Make(OnReturnLoginView));
    }

    private void OnReturnLoginView()
    {
        ClearHall();
        ViewControllerManager.ReturnLogin();
    }

    /// <summary>
    /// Retries the first link while the counter is below 10, which allows up to 10 retries in a
    /// row: a counter of 9 becomes 10 and retries, and the next exception only logs. NetWork has
    /// already closed and nulled its net, so LoginToBase builds a new one.
    /// </summary>
    private void OnNetException(ViAsynExecer loader)
    {
        if (_tryConnectCount < 10)
        {
            ++_tryConnectCount;

            LoginToBase(_network.LoginContent);
        }
        else
        {
            ViDebuger.Notice("reconnect base failed: " + _serverConfig.BaseIP + _serverConfig.BasePort);
        }
    }

    /// <summary>
    /// Applies the same limit to the second link and retries the address stored by OnReconnect; it
    /// shares its counter with OnNetException.
    /// </summary>
    private void OnNetExceptionFromBase(ViAsynExecer loader)
    {
        if (_tryConnectCount < 10)
        {
            ++_tryConnectCount;

            OnReconnect(_baseIP, _basePort);
        }
        else
        {
            ViDebuger.Notice("reconnect cell failed: " + _baseIP + ":" + _basePort);
        }
    }

    private void OnSelfEntityCreatedFromLocal(ViRPCExecer execer)
    {
    }

    private void OnSystemMessageFromBase(UInt16 funcID, ViIStream IS)
    {
       
    }

    private void OnLoginResultFromBase(byte result, string note)
    {
        
    }

    /// <summary>
    /// An entity created on the base link may be an Account or a Player; each gets OnCreateEntity,
    /// and any other type is ignored.
    /// </summary>
    private void OnSelfEntityCreatedFromBase(ViRPCExecer execer)
    {
        var account = execer.Entity as Account;
        if (account != null)
        {
            account.OnCreateEntity();
        }

        var player = execer.Entity as Player;
        if (player != null)
        {
            player.OnCreateEntity();
        }
    }

    /// <summary>
    /// Messages for the local entity on the base link go to LocalPlayerMessage with their id, type
    /// bits and the still-unread stream.
    /// </summary>
    private void OnSelfMessageFromBase(ushort msgID, ulong types, ViIStream IS)
    {
        LocalPlayerMessage.OnServerMessage(msgID, types, IS);
    }

    private void OnRPCExecBusyFromBase(ushort funcID)
    {

    }

    /// <summary>
    /// Only GameRoom entities entering on the base link are set up here.
    /// </summary>
    private void OnEntityEnterFromBase(ViRPCExecer execer)
    {
        var gameRoom = execer.Entity as GameRoom;
        if (gameRoom != null)
        {
            gameRoom.OnCreateEntity();
        }
    }

    private void OnEntityLeaveFromBase(ViRPCExecer execer)
    {
   
    }

    private void OnGameStartFromBase(long time1970, long timeAccumulate)
    {
 
    }

    private void OnGameTimeFromBase(long timeAccumulate)
    {
 
    }

    private void OnPingFromBase(long time)
    {
 
    }

    /// <summary>
    /// Sends the same login layout as OnConnectFromBase, but on the game link and with the login
    /// content passed to LoginToGame.
    /// </summary>
    private void OnConnectFromGame(ViAsynExecer loader)
    {
        byte entityType = 0/*entityType.Account*/;
        ushort funcID = 60009/*GetSecretID.LoginToBase*/;

        var net = _gameNetwork.Net;
        net.ResetSendStream();

        net.OS.Append(entityType);
        net.OS.Append(funcID);
        //append app version
        net.OS.Append(SYVELIOVersion.ID);
        net.OS.Append(_gameNetwork.LoginContent);

        net.Update();
    }

    private void OnDisconnectFromGame()
    {
        //do nothing
    }

    /// <summary>
    /// Retries the game login on every exception, with no counter, so retries continue as long as a
    /// GameRoom exists.
    /// </summary>
    private void OnNetExceptionFromGame(ViAsynExecer loader)
    {
        //try reconnect
        LoginToGame(_gameNetwork.LoginContent);
    }

    private void OnSystemMessageFromGame(UInt16 funcID, ViIStream IS)
    {

    }

    private void OnLoginResultFromGame(byte result, string note)
    {
 
    }

    /// <summary>
    /// On the game link only CellPlayer entities get OnCreateEntity.
    /// </summary>
    private void OnSelfEntityCreatedFromGame(ViRPCExecer execer)
    {
        var player = execer.Entity as CellPlayer;
        if (player != null)
        {
            player.OnCreateEntity();
        }
    }

    private void OnSelfMessageFromGame(ushort msgID, ulong types, ViIStream IS)
    {

    }

    private void OnRPCExecBusyFromGame(ushort funcID)
    {

    }

    private void OnEntityEnterFromGame(ViRPCExecer execer)
    {

    }

    private void OnEntityLeaveFromGame(ViRPCExecer execer)
    {
  
    }

    private void OnGameStartFromGame(long time1970, long timeAccumulate)
    {

    }

    private void OnGameTimeFromGame(long timeAccumulate)
    {

    }

    private void OnPingFromGame(long time)
    {

    }

    public void OnGameStartToRakNet(ulong id)
    {
    }

    /// <summary>
    /// Once RakNet connects, sends GAME_LOGIN followed by the CellPlayer's ID, reliable and
    /// ordered, then starts the ping. CellPlayer.Instance must exist by this point.
    /// </summary>
    private void OnConnectFromRakNet()
    {
        //login to raknet
        ViOStream OS = new ViOStream();
        OS.Append((byte)GameNetMessageDef.GAME_LOGIN);
        OS.Append(CellPlayer.Instance.ID);
        _gameRakNetwork.Send(OS.Cache, OS.Length, PacketPriority.HIGH_PRIORITY, PacketReliability.RELIABLE_ORDERED);
        CellPlayer.Instance.StartPing();

        ViDebuger.Notice("onconnect");
    }

    private void OnDisconnectFromRakNet()
    {
        ViDebuger.Notice("ondisconnect");
    }

    /// <summary>
    /// The first byte of each RakNet message is the command; only GAME_PING and GAME_TICK are
    /// handled, and all others are dropped.
    /// </summary>
    private void OnMessageFromRakNet(RakNet.Packet packet)
    {
        IS.Init(packet.data, 0, (int)packet.length);
        byte command = 0/*GameNetMessage.SERVER_INVOKE*/;

        IS.Read(out command);

        switch ((GameNetMessageDef)command)
        {
            case GameNetMessageDef.GAME_PING:
                CellPlayerRakNetExecer.OnPing(IS);
                break;
            // A tick carries a uint command id and may also carry a payload. If bytes remain after
            // the id, the stream goes to OnTick so it can read them; otherwise the id-only
            // overload is called. Ticks are dropped while no CellGame exists.
            case GameNetMessageDef.GAME_TICK:
                uint cmdID = 0;
                IS.Read(out cmdID);
                if (IS.RemainLength > 0)
                {
                    if (CellGame.Instance != null)
                    {
                        CellGame.Instance.OnTick(cmdID, IS);
                    }
                }
                else
                {
                    if (CellGame.Instance != null)
                    {
                        CellGame.Instance.OnTick(cmdID);
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Drains incoming messages of every NetWork, then polls RakNet; every RakNet callback in this
    /// class runs from that poll.
    /// </summary>
    public void Update0()
    {
        _network.Update0();
        _baseNetwork.Update0();
        _gameNetwork.Update0();
        _localNetwork.Update0();
        _gameRakNetwork.Update();
    }

    /// <summary>
    /// Runs the packet update of each connected NetWork; RakNet has no second step.
    /// </summary>
    public void Update1()
    {
        _network.Update1();
        _baseNetwork.Update1();
        _gameNetwork.Update1();
        _localNetwork.Update1();
    }
}
