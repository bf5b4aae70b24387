using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RakNet;
using UnityEngine;
using Xunit;

// Jobs 22, 29 and 30 (online match, offline local game, replay) and issue 11's RakNet link.
public class MatchTests : GameTest
{
    public override void Dispose()
    {
        Lobby.Stop();
        base.Dispose();
    }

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
        ViewControllerManager.ExitGame();
        LogHelper.Destroy();

        string[] files = Directory.GetFiles(LocalReplay.Dir);
        Assert.Single(files);
        GameClient.Instance.CreateLocalReplay(Path.GetFileName(files[0]));
        Match.Until(() => CellGame.Instance != null && CellGame.Instance.Pause);
        Assert.Equal(end, Match.Hero.Position);
    }

    // Job 22: after the accepted ready check (job 11) the client logs into the game server, whose CellPlayer enters
    // the game: the hero is selected and readied, the CellGame's OnReady builds the space, and the loaded client links
    // up over RakNet with the room's password; the game starts, and the server's lockstep ticks run the logic frames,
    // relaying the player's move to the hero. Leaving the game returns to the hall; the server ends the game and room.
    [Fact]
    public void Job22_OnlineMatchSelectsTheHeroAndRunsTheServersTicksOverRakNet()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        UIPlayGameWindow play = Lobby.Window<UIPlayGameWindow>();
        Lobby.Until(() => play.ReadyButtonDes.text.Length > 0);
        Lobby.Click(play, "StartMatch");
        Lobby.Click(Lobby.Window<UIMatchWindow>(), "Accept");

        UISelectHeroWindow select = Lobby.Window<UISelectHeroWindow>();
        UiTestSupport.Click(select.HeroItemPanel.ItemList[0].gameObject);
        Lobby.Click(select, "ReadyButton");
        Lobby.Click(select, "ReadyButton");
        Lobby.Until(() => FrameSynchr.Instance.LogicFrame > 2);
        Assert.Contains("CellPlayer.SelectHero(" + BattleWorld.Hero + ")", Lobby.Server.Log);

        ViInt3 start = Match.Hero.Position;
        CellPlayerRakNetInvoker.MoveTo(90);
        Lobby.Until(() => Match.Hero.Position.x > start.x);

        ulong game = CellGame.Instance.Property.GameID;
        ViewControllerManager.ExitGame();
        Lobby.Got("game " + game + " ends");
        Lobby.Until(() => GameRoom.Instance == null);
    }

    // Job 31: after a user's login, "bot" typed into the debug console plays the round against the server: it
    // matches, accepts, picks a hero and readies, and in the started game hands the hero to its AI (whose inputs go
    // over RakNet); when the game is over (the result window) it returns to the hall and matches again.
    [Fact]
    public void Job31_BotTypedIntoTheConsolePlaysTheRoundAndReturnsToTheHall()
    {
        Lobby.Login("tester");
        Lobby.Hall();

        UIDebugWindow console = UIResourceController.Instance.GetWindow(typeof(UIDebugWindow).Name).GetComponent<UIDebugWindow>();
        console.TextInput.value = "bot";
        Input.SetKey(KeyCode.Return, true);
        Lobby.Frame();
        Input.SetKey(KeyCode.Return, false);
        Lobby.Until(() => ViewControllerManager.botController != null && ViewControllerManager.botController.IsCurrentAction<BotAction_InMap>()
            && ((BotAction_InMap)typeof(BotController).GetField("_currentAction", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ViewControllerManager.botController)).heroAIController != null);

        ulong game = CellGame.Instance.Property.GameID;
        SpaceControllor.CurrentSpace.OnLogicEnd(1);
        Lobby.Got("game " + game + " ends");
        int end = Lobby.Server.Log.IndexOf("game " + game + " ends");
        Lobby.Until(() => Lobby.Server.Log.FindIndex(end, call => call == "Player.StartPartyMatchMatching()") > end);
    }
}
