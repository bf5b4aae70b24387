// Stands in for the game's servers: the cell server, which runs a match (TCP for the entities, RakNet for the lockstep).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using RakNet;

/// <summary>
/// The game's own local cell game (LocalCellGame, as LocalServer runs it in process) on a network: the CellGame's
/// messages go over the player's TCP link as in the local game, and each tick goes over RakNet as GAME_TICK [u32 frame]
/// [the inputs queued since the last tick].
/// </summary>
public class CellGameHost : LocalCellGame
{
    private RakPeerInterface _peer;
    private ViOStream _tickOS = new ViOStream();

    public CellGameHost(ViNet net, RakPeerInterface peer)
        : base(net)
    {
        _peer = peer;
    }

    public RakNetGUID Guid;

    public uint PackID { get { return _entityPackID; } }

    protected override void OnTick(int time)
    {
        ++_frameNum;
        _tickOS.Reset();
        _tickOS.Append((byte)GameNetMessageDef.GAME_TICK);
        _tickOS.Append(_frameNum);
        _tickOS.Append(_packetOS.Cache, 0, _packetOS.Length);
        _peer.Send(_tickOS.Cache, _tickOS.Length, PacketPriority.HIGH_PRIORITY, PacketReliability.RELIABLE_ORDERED, '\0', Guid, false);
        _packetOS.Reset();
    }
}

/// <summary>
/// A TCP listener and a RakNet peer on this machine. The base server opens a game for the player who accepted its
/// room; the player logs in over TCP (60009, "?playerId=.."), gets the CellPlayer (LocalCellPlayer), enters the game
/// (the CellGame with the space and the one seat), selects a hero and readies (OnReady: the client builds the space),
/// and reports its loading. Once loaded, it links up over RakNet (GAME_LOGIN): then the game starts (OnStart) and ticks.
/// The RakNet part answers pings, queues inputs for the next tick, and pauses and continues the game (CLIENT_PAUSE,
/// CLIENT_CONTINUE) as LocalCellPlayer does. The game ends when the player leaves (its links close).
/// </summary>
public class CellServer
{
    const ushort LOGIN = 60009;

    class Game
    {
        public ulong GameID;
        public uint SpaceID;
        public PlayerIdentificationProperty Player;
        public ServerLink Link;
        public CellGameHost Host;
        public List<SpaceMemberProperty> Members;
        public bool Ready, Started;
    }

    static readonly ushort MembersSlot = ServerLink.Slot<CellGameReceiveProperty>(p => p.SpaceMemberList);

    private Action<string> _print;
    private TcpListener _listener;
    private RakPeerInterface _peer;
    private List<ServerLink> _links = new List<ServerLink>();
    private List<Game> _games = new List<Game>();

    public CellServer(Action<string> print)
    {
        _print = print;
    }

    /// <summary>Told the game's ID when a game ends.</summary>
    public Action<ulong> GameEnded;

    public string IP { get; private set; }
    public ushort TCPPort { get; private set; }
    public ushort UDPPort { get; private set; }
    public string Password { get; private set; }

    public void Start(string ip)
    {
        IP = ip;
        _listener = new TcpListener(IPAddress.Parse(ip), 0);
        _listener.Start();
        TCPPort = (ushort)((IPEndPoint)_listener.LocalEndpoint).Port;
        _peer = RakPeerInterface.GetInstance();
        _peer.Startup(8, new SocketDescriptor { socketFamily = (short)AddressFamily.InterNetwork }, 1);
        UDPPort = ushort.Parse(_peer.GetExternalID(null).ToString().Split('|')[1]);
        Password = Convert.ToHexString(Guid.NewGuid().ToByteArray(), 0, 4);
        _peer.SetIncomingPassword(Password, Password.Length);
    }

    public void Stop()
    {
        foreach (Game game in _games.ToList())
        {
            End(game);
        }
        _listener.Stop();
        RakPeerInterface.DestroyInstance(_peer);
    }

    /// <summary>A game in the space for the player, waiting for its login.</summary>
    public void Open(ulong gameID, uint spaceID, PlayerIdentificationProperty player)
    {
        _games.Add(new Game { GameID = gameID, SpaceID = spaceID, Player = player });
    }

    public void Update()
    {
        while (_listener.Pending())
        {
            _links.Add(new ServerLink(_listener.AcceptTcpClient()));
        }
        foreach (ServerLink link in _links.ToList())
        {
            ViIStream IS;
            while (link.IsConnected() && link.GetIStream(out IS))
            {
                OnMessage(link, IS);
            }
            link.UpdatePacket();
            if (!link.IsConnected())
            {
                _links.Remove(link);
                Game game = _games.FirstOrDefault(g => g.Link == link);
                if (game != null)
                {
                    End(game);
                }
            }
        }
        for (Packet packet = _peer.Receive(); packet != null; packet = _peer.Receive())
        {
            OnPacket(packet);
        }
    }

    private void OnMessage(ServerLink link, ViIStream IS)
    {
        byte licence;
        IS.Read(out licence);
        ushort funcID;
        IS.Read(out funcID);
        if (funcID == LOGIN)
        {
            ulong version;
            IS.Read(out version);
            string content;
            IS.Read(out content);
            _print("cell Login(" + version + ", \"" + content + "\")");
            Login(link, content);
            return;
        }
        ulong ID;
        IS.Read(out ID);
        string call = "CellPlayer." + Calls.Print(typeof(CellPlayerCellMethod), typeof(CellPlayerCellInvoker), funcID, IS);
        if ((CellPlayerCellMethod)funcID != CellPlayerCellMethod.METHOD_4_UpdateLoadProgress)
        {
            _print(call);
        }
        Game game = _games.FirstOrDefault(g => g.Link == link);
        if (game == null)
        {
            return;
        }
        SpaceMemberProperty member = game.Members == null ? default(SpaceMemberProperty) : game.Members[0];
        switch ((CellPlayerCellMethod)funcID)
        {
            case CellPlayerCellMethod.METHOD_0_EnterGame:
                member = new SpaceMemberProperty { Identification = game.Player, CellPlayerID = LocalCellPlayer.EntityID, ClientState = (byte)ClientState.ENTER };
                game.Members = new List<SpaceMemberProperty> { member };
                game.Host = new CellGameHost(link, _peer);
                game.Host.Create(new CellGameProperty { GameID = game.GameID, SpaceID = game.SpaceID, MatchFactionCount = 1, MatchMemberCount = 1, SpaceMemberList = game.Members });
                return;
            case CellPlayerCellMethod.METHOD_1_LeaveGame:
                End(game);
                return;
            case CellPlayerCellMethod.METHOD_2_SelectHero:
                IS.Read(out member.HeroID);
                break;
            case CellPlayerCellMethod.METHOD_3_ReadyGame:
                member.ClientState = (byte)ClientState.READY;
                break;
            case CellPlayerCellMethod.METHOD_4_UpdateLoadProgress:
                sbyte progress;
                IS.Read(out progress);
                // The client reports its loading every 100 ms: a report is printed and passed on when it changes.
                if (progress == member.LoadProgress100)
                {
                    return;
                }
                _print(call);
                member.LoadProgress100 = progress;
                break;
        }
        if (game.Members == null)
        {
            return;
        }
        game.Members[0] = member;
        link.UpdateProperty(game.Host.PackID, MembersSlot, OS =>
        {
            OS.Append(ViReceiveDataArray<ReceiveDataSpaceMemberProperty, SpaceMemberProperty>.RESET);
            ViSerializer<SpaceMemberProperty>.Append(OS, game.Members);
        });
        if (!game.Ready && game.Members.All(m => m.ClientState == (byte)ClientState.READY))
        {
            game.Ready = true;
            game.Host.Ready();
            Start(game);
        }
    }

    /// <summary>The player's CellPlayer (index 0 of the game's seats) on the link its login came on.</summary>
    private void Login(ServerLink link, string content)
    {
        ulong playerID;
        ulong.TryParse(ServerLink.Query(content, "playerId"), out playerID);
        string name = ServerLink.Query(content, "playerName") ?? string.Empty;
        Game game = _games.FirstOrDefault(g => g.Player.ID == playerID && g.Link == null);
        if (game == null)
        {
            _print("cell: no game for player " + playerID);
            return;
        }
        game.Link = link;
        new LocalCellPlayer(link).Create(new CellPlayerProperty { PlayerID = playerID, PlayerIdx = 0, PlayerName = name });
    }

    private void OnPacket(Packet packet)
    {
        ViIStream IS = new ViIStream();
        IS.Init(packet.data, 1, (int)packet.length - 1);
        Game game = _games.FirstOrDefault(g => g.Host != null && g.Host.Guid != null && g.Host.Guid.g == packet.guid.g);
        switch (packet.data[0])
        {
            case (byte)DefaultMessageIDTypes.ID_NEW_INCOMING_CONNECTION:
                _print("RakNet link from " + packet.systemAddress);
                return;
            case (byte)DefaultMessageIDTypes.ID_DISCONNECTION_NOTIFICATION:
            case (byte)DefaultMessageIDTypes.ID_CONNECTION_LOST:
                if (game != null)
                {
                    End(game);
                }
                return;
            case (byte)GameNetMessageDef.GAME_LOGIN:
                ulong ID;
                IS.Read(out ID);
                _print("CellPlayer GAME_LOGIN(" + ID + ")");
                game = _games.FirstOrDefault(g => g.Host != null && g.Host.Guid == null);
                if (game != null)
                {
                    game.Host.Guid = packet.guid;
                    Start(game);
                }
                return;
            case (byte)MessagePackRakNetDef.CLIENT_PING:
                // Pings (each second) and sync reports are answered or dropped without a line.
                _peer.Send(packet.data, (int)packet.length, PacketPriority.HIGH_PRIORITY, PacketReliability.RELIABLE, '\0', packet.guid, false);
                return;
            case (byte)MessagePackRakNetDef.CLIENT_SYNC:
                return;
        }
        _print("CellPlayer " + (MessagePackRakNetDef)packet.data[0] + "(" + Calls.Hex(IS) + ")");
        if (game == null)
        {
            return;
        }
        switch (packet.data[0])
        {
            case (byte)MessagePackRakNetDef.CLIENT_START:
                Start(game);
                break;
            case (byte)MessagePackRakNetDef.CLIENT_PAUSE:
                game.Host.Pause();
                break;
            case (byte)MessagePackRakNetDef.CLIENT_CONTINUE:
                game.Host.Continue();
                break;
            default:
                if (packet.data[0] >= (byte)MessagePackRakNetDef.CLIENT_INPUT_MOVE && packet.data[0] <= (byte)MessagePackRakNetDef.CLIENT_INPUT_SALE_ITEM)
                {
                    game.Host.AddMessage(packet.data[0], IS);
                }
                break;
        }
    }

    /// <summary>The game starts (OnStart) and ticks once the player is ready and linked over RakNet.</summary>
    private void Start(Game game)
    {
        if (game.Started || !game.Ready || game.Host.Guid == null)
        {
            return;
        }
        game.Started = true;
        _print("game " + game.GameID + " starts");
        game.Host.Start();
    }

    private void End(Game game)
    {
        _games.Remove(game);
        if (game.Host != null)
        {
            game.Host.End();
            game.Host.Destroy();
            if (game.Host.Guid != null)
            {
                _peer.CloseConnection(game.Host.Guid, true);
            }
        }
        if (game.Link != null)
        {
            game.Link.UpdatePacket();
            game.Link.Close();
        }
        _print("game " + game.GameID + " ends");
        GameEnded(game.GameID);
    }
}
