using System;
using System.Collections.Generic;
using System.IO;
using RakNet;
using UnityEngine;
using Xunit;

// Jobs 22, 29 and 30 (online match, offline local game, replay) and issue 11's RakNet link.
public class MatchTests : GameTest
{
    // Issue 11: two RakNetWork ends on loopback; one connects to the other and sends a packet, which arrives after
    // the connection notice.
    [Fact]
    public void RakNetWorkEndsConnectOnLoopbackAndExchangeAPacket()
    {
        RakNetWork server = new RakNetWork(), client = new RakNetWork();
        server.Init();
        client.Init();
        try
        {
            List<byte[]> got = new List<byte[]>();
            server.MessageCallback = packet => got.Add(packet.data);
            bool connected = false;
            client.ConnectCallback = () => connected = true;
            client.Connect("127.0.0.1", Match.Port(server), string.Empty);
            Match.Pump(() => connected, server, client);

            client.Send(new byte[] { (byte)GameNetMessageDef.GAME_LOGIN, 7 }, 2, PacketPriority.HIGH_PRIORITY, PacketReliability.RELIABLE_ORDERED);
            Match.Pump(() => got.Count == 2, server, client);
            Assert.Equal((byte)DefaultMessageIDTypes.ID_NEW_INCOMING_CONNECTION, got[0][0]);
            Assert.Equal(new byte[] { (byte)GameNetMessageDef.GAME_LOGIN, 7 }, got[1]);
        }
        finally
        {
            server.Destroy();
            client.Destroy();
        }
    }

    // Job 29: the createlocalgame command's local game loads the space, starts when loading is done, ticks logic
    // frames, and a move input reaches the hero through the next tick.
    [Fact]
    public void Job29_LocalGameStartsTicksAndTheMoveInputReachesTheHero()
    {
        Match.Start();
        CommandManager.Exec("createlocalgame " + BattleWorld.Space + " " + BattleWorld.Hero);
        Match.Until(() => FrameSynchr.Instance.LogicFrame > 2);
        ViInt3 start = Match.Hero.Position;

        CellPlayerRakNetInvoker.MoveTo(90);
        Match.Until(() => Match.Hero.Position.x > start.x);
        Assert.Equal(GameUnitState.STATE_MOVE, Match.Hero.FSMState);
        Assert.Equal(start.z, Match.Hero.Position.z);
    }

    // The pause and continue commands stop and resume the local game's frames.
    [Fact]
    public void LocalGamePausesAndContinuesByCommand()
    {
        Match.Start();
        GameClient.Instance.CreateLocalGame(BattleWorld.Space, BattleWorld.Hero);
        Match.Until(() => FrameSynchr.Instance.LogicFrame > 2);

        CommandManager.Exec("pauselocalgame");
        Match.Until(() => CellGame.Instance.Pause);
        uint paused = FrameSynchr.Instance.LogicFrame;
        for (int i = 0; i < 10; ++i) Match.Frame();
        Assert.Equal(paused, FrameSynchr.Instance.LogicFrame);

        CommandManager.Exec("continuelocalgame");
        Match.Until(() => FrameSynchr.Instance.LogicFrame > paused + 2);
    }

    // Job 30: a match with replay recording on writes the replay file; playing it back applies each recorded input
    // at its frame, so the hero moves and stops where it did.
    [Fact]
    public void Job30_ReplayRecordsTheGameAndPlaysItBack()
    {
        Match.Start();
        ReplayLogAssisstant.Active = true;
        GameClient.Instance.CreateLocalGame(BattleWorld.Space, BattleWorld.Hero);
        Match.Until(() => FrameSynchr.Instance.LogicFrame > 2);
        ViInt3 start = Match.Hero.Position;
        CellPlayerRakNetInvoker.MoveTo(90);
        Match.Until(() => Match.Hero.Position.x > start.x + 1000);
        CellPlayerRakNetInvoker.StopMove();
        Match.Until(() => Match.Hero.FSMState != GameUnitState.STATE_MOVE);
        for (int i = 0; i < 10; ++i) Match.Frame();
        ViInt3 end = Match.Hero.Position;
        GameClient.Instance.DestroySpace();
        LogHelper.Destroy();

        string[] files = Directory.GetFiles(LocalReplay.Dir);
        Assert.Single(files);
        GameClient.Instance.CreateLocalReplay(Path.GetFileName(files[0]));
        Match.Until(() => CellGame.Instance != null && CellGame.Instance.Pause);
        Assert.Equal(end, Match.Hero.Position);
    }

    // Job 22: the room's game address logs the player into the game server (TCP), whose CellPlayer enters the
    // game; the CellGame's OnReady builds the space, the loaded client logs in over RakNet with the room's
    // password and starts its ping, and the server's lockstep ticks run the logic frames, relaying the player's
    // move to the hero.
    [Fact]
    public void Job22_OnlineMatchLogsIntoTheGameServerAndRunsItsRakNetTicks()
    {
        using LobbyServer lobby = Lobby.Login("tester"), game = new LobbyServer();
        Match.Client();
        lobby.EnterHall(new PlayerProperty { GUName = "tester" });
        RakPeerInterface cell = RakPeerInterface.GetInstance();
        cell.Startup(1, new SocketDescriptor(), 1);
        cell.SetIncomingPassword("secret", 6);
        try
        {
            ushort udpPort = ushort.Parse(cell.GetExternalID(null).ToString().Split('|')[1]);
            GameRoomProperty room = new GameRoomProperty { GameID = 77, GameTCPPort = (ushort)game.Port, GameUDPPort = udpPort, GameUDPPassword = "secret", MatchReadyList = new List<SpaceMatchReadyProperty>() };
            lobby.Enter(ViRPCExecerManager.OTHER_ENTITY_ENTER, LobbyServer.ROOM_ID, 5, room.Write);
            GameRoomReceiveProperty roomProperty = GameRoom.Instance.Property;
            lobby.Update(5, Lobby.Slot(roomProperty, roomProperty.GameIP), OS => OS.Append("127.0.0.1"));

            game.Accept();
            ViIStream IS = game.Receive();
            IS.Read(out byte entityType);
            IS.Read(out ushort funcID);
            IS.Read(out ulong version);
            IS.Read(out string content);
            Assert.Equal((0, 60009, SYVELIOVersion.ID), (entityType, funcID, version));
            Assert.StartsWith("?playerId=" + LobbyServer.PLAYER_ID + "&playerName=tester&", content);

            ulong playerID = EntityIDMaker.Generate(SYVELIOEntityType.SYVELIOEntityTypePlayer, 0, 9);
            game.Enter(ViRPCExecerManager.SELF_ENTITY_ENTER, playerID, 1, OS => { OS.Append(LobbyServer.PLAYER_ID); OS.Append((ushort)0); OS.Append("tester"); });
            game.ReceiveCall((ushort)CellPlayerCellMethod.METHOD_0_EnterGame, playerID).Read(out ulong gameID);
            Assert.Equal(77ul, gameID);

            CellGameProperty cellGame = new CellGameProperty { GameID = 77, SpaceID = BattleWorld.Space, MatchFactionCount = 2, MatchMemberCount = 1 };
            cellGame.SpaceMemberList = new List<SpaceMemberProperty> { new SpaceMemberProperty { HeroID = BattleWorld.Hero } };
            game.Enter(ViRPCExecerManager.OTHER_ENTITY_ENTER, EntityIDMaker.Generate(SYVELIOEntityType.SYVELIOEntityTypeGame, 0, 9), 2, OS => LocalCellGame.PropertyToOS(cellGame, OS));
            game.Send((ushort)CellGameClientMethod.METHOD_0_OnReady, OS => OS.Append(2u));

            Packet login = null;
            Match.Until(() => (login = Match.Receive(cell, GameNetMessageDef.GAME_LOGIN)) != null);
            Assert.Equal(playerID, BitConverter.ToUInt64(login.data, 1));
            Packet ping = null;
            Match.Until(() => (ping = Match.Receive(cell, GameNetMessageDef.GAME_PING)) != null);
            GameApplication.Instance.CellPing = 0;
            cell.Send(ping.data, (int)ping.length, PacketPriority.HIGH_PRIORITY, PacketReliability.RELIABLE, '\0', login.guid, false);
            Match.Until(() => GameApplication.Instance.CellPing > 0);

            game.Send((ushort)CellGameClientMethod.METHOD_1_OnStart, OS => { OS.Append(2u); OS.Append(0u); });
            for (uint frame = 1; frame <= 3; ++frame) Match.Tick(cell, login.guid, frame, null);
            Match.Until(() => FrameSynchr.Instance.LogicFrame == 3);

            ViInt3 start = Match.Hero.Position;
            CellPlayerRakNetInvoker.MoveTo(90);
            Packet move = null;
            Match.Until(() => (move = Match.Receive(cell, GameNetMessageDef.MOVETO1)) != null);
            Match.Tick(cell, login.guid, 4, new byte[] { move.data[0], 0, 0, move.data[1], move.data[2] });
            Match.Until(() => Match.Hero.Position.x > start.x);
        }
        finally
        {
            RakPeerInterface.DestroyInstance(cell);
        }
    }
}
