// Stands in for the game's servers: the login server and the base server (login, role, hall, chat, market, party and
// matchmaking).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// The login server listens on the address of the login row; each link it gets is told to reconnect to the base server
/// (RECONNECT), a second listener on the same address. There the client logs in (60009, "?userName=..") under any
/// name. An account without a role gets the Account entity (the create-role window); CreateRole makes the role, kept
/// while the server runs, and a login with a role gets the Player entity at once, after Global and the player's
/// components. The party the hall creates may match once it names its spaces, and matches on StartPartyMatchMatching:
/// a second later a GameRoom of the one player enters with its ready list, and once the player accepts it, the room
/// names the cell server's game. A chat line to a friend comes back to the sayer; a hero bought in the market is the
/// player's. Every call is printed (Calls); those the flow does not need are only acknowledged.
/// </summary>
public class BaseServer
{
    const ushort LOGIN = 60009;   // [u8 entity type][u16 60009][u64 version][string content] (NetManager)
    const ushort GM = 60035;      // [u8 licence][u16 60035][u16 command][u64 entity ID][arguments] (the "." commands)
    const int MATCH_TIME = 1000;  // ms from the start of matching to the room

    // Pack IDs of a link's entities: the address of an entity in the link's messages.
    const uint ACCOUNT = 1, PLAYER = 2, MAILBOX = 3, PARTY = 4, ROOM = 5, FRIENDS = 6, GUILD = 7, OFFLINEBOX = 8, GLOBAL = 9;

    class Role
    {
        public ulong Serial;
        public string NameAlias;
    }

    class Client
    {
        public ServerLink Link;
        public string Account;
        public Role Role;
        public PlayerIdentificationProperty Identification;
        public PlayerProperty Player;
        public List<uint> Spaces = new List<uint>();
        public long MatchAt = -1;
        public GameRoomProperty Room;
    }

    static readonly ushort MatchingSlot = ServerLink.Slot<PartyMatchReceiveProperty>(p => p.Matching);
    static readonly ushort ReadySlot = ServerLink.Slot<GameRoomReceiveProperty>(p => p.MatchReadyList);

    private PlayerData _data;
    private CellServer _cell;
    private Action<string> _print;
    private TcpListener _login, _base;
    private List<ServerLink> _loginLinks = new List<ServerLink>();
    private List<Client> _clients = new List<Client>();
    private Dictionary<string, Role> _roles = new Dictionary<string, Role>();
    private ulong _serial;
    private ulong _gameID;
    private Random _random = new Random();
    private Stopwatch _clock = Stopwatch.StartNew();

    public BaseServer(PlayerData data, CellServer cell, Action<string> print)
    {
        _data = data;
        _cell = cell;
        _print = print;
        _cell.GameEnded = OnGameEnded;
    }

    public void Start(string ip, int port)
    {
        _login = new TcpListener(IPAddress.Parse(ip), port);
        _login.Start();
        _base = new TcpListener(IPAddress.Parse(ip), 0);
        _base.Start();
    }

    public void Stop()
    {
        _login.Stop();
        _base.Stop();
        foreach (ServerLink link in _loginLinks.Concat(_clients.Select(c => c.Link)).ToList())
        {
            link.Close();
        }
    }

    public void Update()
    {
        IPEndPoint baseAddress = (IPEndPoint)_base.LocalEndpoint;
        while (_login.Pending())
        {
            ServerLink link = new ServerLink(_login.AcceptTcpClient());
            _print("login link from " + link.Address + ": reconnect to " + baseAddress);
            link.Send(ViRPCExecerManager.RECONNECT, OS => { OS.Append(baseAddress.Address.ToString()); OS.Append(baseAddress.Port); });
            _loginLinks.Add(link);
        }
        while (_base.Pending())
        {
            _clients.Add(new Client { Link = new ServerLink(_base.AcceptTcpClient()) });
        }
        foreach (ServerLink link in _loginLinks.ToList())
        {
            ViIStream IS;
            while (link.GetIStream(out IS))
            {
            }
            link.UpdatePacket();
            if (!link.IsConnected())
            {
                _loginLinks.Remove(link);
            }
        }
        foreach (Client client in _clients.ToList())
        {
            ViIStream IS;
            while (client.Link.GetIStream(out IS))
            {
                OnMessage(client, IS);
            }
            if (client.MatchAt >= 0 && _clock.ElapsedMilliseconds >= client.MatchAt)
            {
                client.MatchAt = -1;
                EnterRoom(client);
            }
            client.Link.UpdatePacket();
            if (!client.Link.IsConnected())
            {
                _print((client.Account ?? client.Link.Address) + " left");
                _clients.Remove(client);
            }
        }
    }

    static ulong ID(byte type, ulong serial)
    {
        return ((ulong)type << 56) + serial;
    }

    static string EntityName(ulong entityID)
    {
        switch (ViEntityType.Type(entityID))
        {
            case Config.ACCOUNT_ENTITY_TYPE: return "Account";
            case Config.PLAYER_ENTITY_TYPE: return "Player";
            case Config.GLOBAL_ENTITY_TYPE: return "Global";
            default: return "Entity" + ViEntityType.Type(entityID);
        }
    }

    private void OnMessage(Client client, ViIStream IS)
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
            _print("Login(" + version + ", \"" + content + "\")");
            Login(client, content);
            return;
        }
        if (funcID == GM)
        {
            ushort command;
            IS.Read(out command);
            ulong target;
            IS.Read(out target);
            bool player = ViEntityType.Type(target) == Config.PLAYER_ENTITY_TYPE;
            _print(EntityName(target) + " ." + Calls.Print(player ? typeof(PlayerCenterMethod) : typeof(AccountCenterMethod),
                player ? typeof(PlayerCenterInvoker) : typeof(AccountCenterInvoker), command, IS));
            return;
        }
        ulong entityID;
        IS.Read(out entityID);
        switch (ViEntityType.Type(entityID))
        {
            case Config.ACCOUNT_ENTITY_TYPE:
                _print("Account." + Calls.Print(typeof(AccountCenterMethod), typeof(AccountCenterInvoker), funcID, IS));
                OnAccountCall(client, (AccountCenterMethod)funcID, IS);
                client.Link.Send(ViRPCExecerManager.ENTITY_ACK, OS => { OS.Append(ACCOUNT); OS.Append(funcID); });
                break;
            case Config.PLAYER_ENTITY_TYPE:
                _print("Player." + Calls.Print(typeof(PlayerCenterMethod), typeof(PlayerCenterInvoker), funcID, IS));
                OnPlayerCall(client, (PlayerCenterMethod)funcID, IS);
                client.Link.Send(ViRPCExecerManager.ENTITY_ACK, OS => { OS.Append(PLAYER); OS.Append(funcID); });
                break;
            case Config.GLOBAL_ENTITY_TYPE:
                // Global's one method, Ping (each second): answered with OnPing, not printed.
                long time;
                IS.Read(out time);
                client.Link.Call(GLOBAL, (ushort)GlobalClientMethod.METHOD_2_OnPing, OS => OS.Append(time));
                break;
            default:
                _print(EntityName(entityID) + ".#" + funcID + "(" + Calls.Hex(IS) + ")");
                break;
        }
    }

    private void Login(Client client, string content)
    {
        client.Account = ServerLink.Query(content, "userName") ?? client.Account;
        Role role;
        if (_roles.TryGetValue(client.Account, out role))
        {
            EnterPlayer(client, role);
        }
        else
        {
            client.Link.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, ID(Config.ACCOUNT_ENTITY_TYPE, ++_serial), ACCOUNT, null);
        }
    }

    private void OnAccountCall(Client client, AccountCenterMethod method, ViIStream IS)
    {
        switch (method)
        {
            case AccountCenterMethod.METHOD_0_RandomName:
                string name = "Hero" + _random.Next(1000, 10000);
                client.Link.Call(ACCOUNT, (ushort)AccountClientMethod.METHOD_0_OnRoleName, OS => OS.Append(name));
                break;
            case AccountCenterMethod.METHOD_1_CreateRole:
                CreateRoleProperty property;
                ViSerializer<CreateRoleProperty>.Read(IS, out property);
                Role role = new Role { Serial = ++_serial, NameAlias = property.NameAlias };
                _roles[client.Account] = role;
                client.Link.Call(ACCOUNT, (ushort)AccountClientMethod.METHOD_1_OnCreateResult, OS => OS.Append((byte)PlayerCreateResult.SUCCESS));
                EnterPlayer(client, role);
                break;
        }
    }

    /// <summary>
    /// Global (with the time), the player's components (mailbox, friends, guild, offline box) and then the Player,
    /// whose start enters the hall: its properties are the data file's, under the account and role names.
    /// </summary>
    private void EnterPlayer(Client client, Role role)
    {
        client.Role = role;
        client.Identification = new PlayerIdentificationProperty { ID = ID(Config.PLAYER_ENTITY_TYPE, role.Serial), Name = client.Account, NameAlias = role.NameAlias };
        ServerLink link = client.Link;
        link.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, ID(Config.GLOBAL_ENTITY_TYPE, role.Serial), GLOBAL, null);
        // StartGame(time since 1970, the server's time), both in ticks of 10 ms (ViTickCount).
        long now = _clock.ElapsedMilliseconds / 10;
        link.Call(GLOBAL, (ushort)GlobalClientMethod.METHOD_0_StartGame, OS => { OS.Append(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 10); OS.Append(now); });
        link.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, ID(Config.PLAYERMAILBOX_ENTITY_TYPE, role.Serial), MAILBOX, OS => ViSerializer<MailProperty>.Append(OS, _data.Mails));
        link.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, ID(Config.PLAYERFRIENDLIST_ENTITY_TYPE, role.Serial), FRIENDS, OS =>
        {
            ViSerializer<FriendProperty>.Append(OS, _data.Friends);
            ViSerializer<FriendInvitorProperty>.Append(OS, null);
        });
        link.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, ID(Config.PLAYERGUILD_ENTITY_TYPE, role.Serial), GUILD, OS => { OS.Append((short)0); OS.Append((ulong)0); });
        link.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, ID(Config.PLAYEROFFLINEBOX_ENTITY_TYPE, role.Serial), OFFLINEBOX, null);
        client.Player = _data.Copy();
        client.Player.GUName = client.Account;
        client.Player.NameAlias = role.NameAlias;
        link.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, client.Identification.ID, PLAYER, client.Player.Write);
    }

    private void OnPlayerCall(Client client, PlayerCenterMethod method, ViIStream IS)
    {
        switch (method)
        {
            case PlayerCenterMethod.METHOD_53_CreatePartyMatch:
                PartyMatchProperty party = new PartyMatchProperty { Leader = client.Identification, MaxMemberCount = 1 };
                party.MemberList = new List<PartyMemberProperty> { new PartyMemberProperty { Identification = client.Identification, Icon = _data.Player.Icon, Level = _data.Player.Level } };
                client.Link.Enter(ViRPCExecerManager.OTHER_ENTITY_ENTER, ID(Config.PARTYMATCH_ENTITY_TYPE, client.Role.Serial), PARTY, party.Write);
                break;
            case PlayerCenterMethod.METHOD_71_SetPartyMatchSpace:
                uint mode;
                IS.Read(out mode);
                ViSerializer<uint>.Read(IS, out client.Spaces);
                // The party, with its spaces, may match.
                SetMatching(client, PlayGameState.WaitMatch);
                break;
            case PlayerCenterMethod.METHOD_72_StartPartyMatchMatching:
                SetMatching(client, PlayGameState.Matching);
                client.MatchAt = _clock.ElapsedMilliseconds + MATCH_TIME;
                break;
            case PlayerCenterMethod.METHOD_73_EndPartyMatchMatching:
                client.MatchAt = -1;
                SetMatching(client, PlayGameState.WaitMatch);
                break;
            case PlayerCenterMethod.METHOD_74_SetMatchMemberState:
                ulong gameID;
                IS.Read(out gameID);
                byte state;
                IS.Read(out state);
                if (client.Room == null || client.Room.GameID != gameID)
                {
                    break;
                }
                SetMatching(client, PlayGameState.WaitMatch);
                if (state == 1)
                {
                    AcceptRoom(client);
                }
                else
                {
                    LeaveRoom(client);
                }
                break;
            case PlayerCenterMethod.METHOD_101_BuyItem:
                uint template;
                IS.Read(out template);
                byte payType;
                IS.Read(out payType);
                BuyItem(client, template, (ItemPayType)payType);
                break;
            case PlayerCenterMethod.METHOD_118_ChatTo:
                ulong to;
                IS.Read(out to);
                string content;
                IS.Read(out content);
                // The line comes back to the sayer under the friend it went to (the friend is not online here).
                FriendProperty friend;
                if (_data.Friends.TryGetValue(to, out friend))
                {
                    PlayerIdentificationProperty listener = new PlayerIdentificationProperty { ID = to, Name = friend.Name, NameAlias = friend.NameAlias };
                    client.Link.Call(PLAYER, (ushort)PlayerClientMethod.METHOD_1_OnSelfChatTo, OS => { ViSerializer<PlayerIdentificationProperty>.Append(OS, listener); OS.Append(content); });
                }
                break;
        }
    }

    /// <summary>
    /// A hero of the market (its ItemMarketStruct row) paid in one of the row's currencies, less its discount: the
    /// currency goes down and the hero is the player's, told by the ITEM_ADD_CNT message; a currency short of the price
    /// gets its *_UNENOUGH message. (The market's one skin is the data file's player's already.)
    /// </summary>
    private void BuyItem(Client client, uint template, ItemPayType payType)
    {
        ItemMarketStruct row = ViSealedDB<ItemMarketStruct>.Data(template);
        ItemPayStruct pay = row == null ? null : row.Pay.Array.FirstOrDefault(p => p != null && (ItemPayType)p.Type.Value == payType);
        if (pay == null || (ItemType)row.Item.Item.Data.Type.Value != ItemType.HERO)
        {
            return;
        }
        long price = (long)(pay.Value * (1f - pay.DiscountPerc / 100f));
        PlayerProperty player = client.Player;
        long[] money = { player.DianQuan, player.JinBi, player.ZuanShi };
        if (money[(int)payType] < price)
        {
            EntityMessage shortOf = payType == ItemPayType.JINBI ? EntityMessage.JINZI_UNENOUGH : payType == ItemPayType.ZUANSHI ? EntityMessage.ZUANSHI_UNENOUGH : EntityMessage.DIANQUAN_UNENOUGH;
            client.Link.Send(ViRPCExecerManager.SELF_MESSAGE, OS => { OS.Append((ushort)shortOf); OS.Append((ulong)0); OS.Append(string.Empty); });
            return;
        }
        switch (payType)
        {
            case ItemPayType.DIANQUAN: player.DianQuan -= price; UpdatePlayer(client, p => p.DianQuan, OS => OS.Append(player.DianQuan)); break;
            case ItemPayType.JINBI: player.JinBi -= price; UpdatePlayer(client, p => p.JinBi, OS => OS.Append(player.JinBi)); break;
            case ItemPayType.ZUANSHI: player.ZuanShi -= price; UpdatePlayer(client, p => p.ZuanShi, OS => OS.Append(player.ZuanShi)); break;
        }
        ItemStruct item = row.Item.Item.Data;
        int count = row.Item.Count;
        player.HeroList[(uint)item.ID] = new HeroProperty();
        UpdatePlayer(client, p => p.HeroList, OS => { OS.Append(ViReceiveDataDictionary<uint, ReceiveDataHeroProperty, HeroProperty>.RESET); ViSerializer<HeroProperty>.Append(OS, player.HeroList); });
        // [u16 message][u64 parameter types, 4 bits each from the lowest: ITEM, INT32][the parameters][the sender's name]
        client.Link.Send(ViRPCExecerManager.SELF_MESSAGE, OS =>
        {
            OS.Append((ushort)EntityMessage.ITEM_ADD_CNT);
            OS.Append((ulong)EntityMessageReader.ParamType.ITEM | (ulong)EntityMessageReader.ParamType.INT32 << 4);
            OS.Append((uint)item.ID);
            OS.Append(count);
            OS.Append(string.Empty);
        });
    }

    private void UpdatePlayer(Client client, Func<PlayerReceiveProperty, ViReceiveDataNode> node, Action<ViOStream> update)
    {
        client.Link.UpdateProperty(PLAYER, ServerLink.Slot(node), update);
    }

    private void SetMatching(Client client, PlayGameState state)
    {
        client.Link.UpdateProperty(PARTY, MatchingSlot, OS => OS.Append((byte)state));
    }

    /// <summary>The match found: a room of the one player (one faction of one), in the first space the party named.</summary>
    private void EnterRoom(Client client)
    {
        client.Room = new GameRoomProperty { GameID = ++_gameID, SpaceID = client.Spaces.FirstOrDefault(), MatchFactionCount = 1, MatchMemberCount = 1 };
        client.Room.MatchReadyList = new List<SpaceMatchReadyProperty> { new SpaceMatchReadyProperty { Identification = client.Identification, Icon = _data.Player.Icon } };
        _print("game " + client.Room.GameID + " (space " + client.Room.SpaceID + ") found for " + client.Identification.NameAlias);
        client.Link.Enter(ViRPCExecerManager.OTHER_ENTITY_ENTER, ID(Config.GAMEROOM_ENTITY_TYPE, client.Room.GameID), ROOM, client.Room.Write);
    }

    /// <summary>
    /// The player ready, and the room's game opened on the cell server: its address, ports and password, the game IP
    /// last, since setting it makes the client log in there (GameRoom).
    /// </summary>
    private void AcceptRoom(Client client)
    {
        GameRoomProperty room = client.Room;
        SpaceMatchReadyProperty ready = room.MatchReadyList[0];
        ready.Ready = 1;
        room.MatchReadyList[0] = ready;
        ServerLink link = client.Link;
        link.UpdateProperty(ROOM, ReadySlot, OS => { OS.Append(ViReceiveDataArray<ReceiveDataSpaceMatchReadyProperty, SpaceMatchReadyProperty>.RESET); ViSerializer<SpaceMatchReadyProperty>.Append(OS, room.MatchReadyList); });
        _cell.Open(room.GameID, room.SpaceID, client.Identification);
        link.UpdateProperty(ROOM, ServerLink.Slot<GameRoomReceiveProperty>(p => p.GameTCPPort), OS => OS.Append(_cell.TCPPort));
        link.UpdateProperty(ROOM, ServerLink.Slot<GameRoomReceiveProperty>(p => p.GameUDPPort), OS => OS.Append(_cell.UDPPort));
        link.UpdateProperty(ROOM, ServerLink.Slot<GameRoomReceiveProperty>(p => p.GameUDPPassword), OS => OS.Append(_cell.Password));
        link.UpdateProperty(ROOM, ServerLink.Slot<GameRoomReceiveProperty>(p => p.GameIP), OS => OS.Append(_cell.IP));
    }

    private void LeaveRoom(Client client)
    {
        client.Room = null;
        client.Link.Send(ViRPCExecerManager.ENTITY_LEAVE, OS => OS.Append(ROOM));
    }

    private void OnGameEnded(ulong gameID)
    {
        foreach (Client client in _clients)
        {
            if (client.Room != null && client.Room.GameID == gameID)
            {
                LeaveRoom(client);
            }
        }
    }
}
