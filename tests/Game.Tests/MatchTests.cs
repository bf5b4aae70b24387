using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 22, 30 and 31 (the online match, its replay, the bot) from the program's start through a user's input lines,
// against the game's server stand-in; and job 29's local game, typed in the hall.
public class MatchTests : GameTest
{
    public override void Dispose()
    {
        Lobby.Stop();
        base.Dispose();
    }

    // Job 22: from the hall the party matches, the ready check is accepted and the client logs into the game server,
    // where the Knight is picked and readied; the space loads, links up over RakNet and starts, and the server's ticks
    // run the battle, relaying the move stick's input to the hero. The settings window's exit ends the round on the
    // result window (a defeat), whose exit returns to the hall; the server ends the game and its room.
    [Fact]
    public void Job22_OnlineMatchFromTheHallToTheResultAndBack()
    {
        Match.Battle();
        Assert.Contains("CellPlayer.SelectHero(" + BattleWorld.Hero + ")", Lobby.Server.Log);
        Assert.Equal(BattleWorld.Hero, Match.Hero.Info.ID);
        ViInt3 start = Match.Hero.Position;

        Match.Play(() => Match.Hero.Position.x > start.x + 1000, "wait 1", "press \"UI Root/UIOperateMoveWindow/Joystick\"",
            "drag \"UI Root/UIOperateMoveWindow/Joystick\" 60 0");
        Assert.Contains("CellPlayer CLIENT_INPUT_MOVE(5A-00)", Lobby.Server.Log);
        Assert.Equal(start.z, Match.Hero.Position.z);

        ulong game = CellGame.Instance.Property.GameID;
        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_BattleResult) != null, new[] { "release \"UI Root/UIOperateMoveWindow/Joystick\"" }
            .Concat(Match.Surrender.Take(3)).ToArray());
        Assert.True(StartTestSupport.Window(UIResourceName.WIN_BattleResult).GetComponent<UIBattleResultWindow>().DefeatObj.activeSelf);
        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_PlayGame) != null && GameRoom.Instance == null, Match.Surrender.Skip(3).ToArray());
        Assert.Contains("game " + game + " ends", Lobby.Server.Log);
        Assert.Null(SpaceControllor.CurrentSpace);
        Assert.Empty(Match.Errors);
    }

    // Job 30: the online match records its replay; back in the hall the replay window (menu 9) lists it and plays it
    // back on the local replay, where the hero walks the way it did in the match and stops where it stopped; the
    // playback bar's exit returns to the hall. Typed, createlocalreplay plays the same file.
    [Fact]
    public void Job30_TheMatchsReplayPlaysFromTheReplayWindowAndByCommand()
    {
        Match.Battle();
        ViInt3 start = Match.Hero.Position;
        Match.Play(() => Match.Hero.Position.x > start.x + 2000, "wait 1", "press \"UI Root/UIOperateMoveWindow/Joystick\"",
            "drag \"UI Root/UIOperateMoveWindow/Joystick\" 60 0");
        Match.Play(() => Match.Hero.FSMState != GameUnitState.STATE_MOVE, "release \"UI Root/UIOperateMoveWindow/Joystick\"");
        uint frame = FrameSynchr.Instance.LogicFrame;
        Match.Play(() => FrameSynchr.Instance.LogicFrame > frame + 10);
        ViInt3 end = Match.Hero.Position;
        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_PlayGame) != null, Match.Surrender);

        Match.Play(() => GameClient.Instance.IsReplay && CellGame.Instance != null && CellGame.Instance.Pause,
            "click \"UI Root/UIPlayGameWindow/Menu/9\"", "click \"UI Root/UIWatchVedioWindow/Grid/VedioItemTemplate(Clone)\"",
            "click \"UI Root/UIWatchVedioWindow/PlayVedioBtn\"");
        Assert.Equal(end, Match.Hero.Position);
        Assert.NotNull(StartTestSupport.Window(UIResourceName.WIN_PlayVedio));
        Match.Play(() => SpaceControllor.CurrentSpace == null && StartTestSupport.Window(UIResourceName.WIN_PlayGame) != null,
            "click \"UI Root/UIPlayVedioWindow/Exit\"");

        string file = Path.GetFileName(Assert.Single(Directory.GetFiles(LocalReplay.Dir)));
        CellGame played = CellGame.Instance;
        Match.Play(() => CellGame.Instance != played && CellGame.Instance.Pause, Match.Console, Match.Typed("createlocalreplay " + file));
        Assert.Equal(end, Match.Hero.Position);
        Assert.Empty(Match.Errors);
    }

    // Job 31: after a user's login, "bot" typed into the debug console plays the round against the server: it matches,
    // accepts, picks a hero and readies, and in the started game hands the hero to its AI (whose inputs go over
    // RakNet). The round ends when a side's base falls (the result window); the bot returns to the hall and matches
    // again.
    [Fact]
    public void Job31_BotTypedIntoTheConsolePlaysAWholeRoundAndMatchesAgain()
    {
        Match.Login();
        Match.Play(() => Lobby.Server.Log.Contains("Player.TakeLoginReward()"), Match.ToBattle.Take(3).ToArray());
        // The round runs some minutes of game time: until a tower has fallen, until a base is hit, to its end.
        Match.Play(() => FrameSynchr.Instance.LogicFrame > 0 && EntityManage.Instance.AllEntity.Values.Count(unit => unit.LogicEntity.IsBuilding()) < 6,
            Match.Console, Match.Typed("bot"));
        Match.Play(() => EntityManage.Instance.Bases.Any(b => b.LogicEntity.Property.HP < b.LogicEntity.Property.MaxHP));
        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_BattleResult) != null, 600);
        Assert.Single(EntityManage.Instance.Bases, b => b.LogicEntity.IsDead());
        Match.Play(() => Lobby.Server.Log.Contains("game 2 starts") && StartTestSupport.Window(UIResourceName.WIN_QuickChat) != null);
        int end = Lobby.Server.Log.IndexOf("game 1 ends");
        Assert.Contains(Lobby.Server.Log.Skip(Lobby.Server.Log.IndexOf("game 1 starts")), call => call.StartsWith("CellPlayer CLIENT_INPUT_"));
        Assert.True(end > 0 && Lobby.Server.Log.IndexOf("Player.StartPartyMatchMatching()", end) > end);
        Assert.Empty(Match.Errors);
    }

    // Job 29: createlocalgame typed in the hall builds the local game, which starts when loading is done and ticks
    // logic frames; a move input reaches the hero through the next tick.
    [Fact]
    public void Job29_LocalGameTypedInTheHallStartsTicksAndMovesTheHero()
    {
        Match.Login();
        Lobby.Hall();
        Match.Play(() => FrameSynchr.Instance.LogicFrame > 2, Match.Console, Match.Typed("createlocalgame " + BattleWorld.Space + " " + BattleWorld.Hero));
        ViInt3 start = Match.Hero.Position;

        CellPlayerRakNetInvoker.MoveTo(90);
        Match.Play(() => Match.Hero.Position.x > start.x);
        Assert.Equal(GameUnitState.STATE_MOVE, Match.Hero.FSMState);
        Assert.Equal(start.z, Match.Hero.Position.z);
    }

    // The pause and continue commands stop and resume the local game's frames.
    [Fact]
    public void LocalGamePausesAndContinuesByCommand()
    {
        Match.Login();
        Lobby.Hall();
        Match.Play(() => FrameSynchr.Instance.LogicFrame > 2, Match.Console, Match.Typed("createlocalgame " + BattleWorld.Space + " " + BattleWorld.Hero));

        Match.Play(() => CellGame.Instance.Pause, Match.Typed("pauselocalgame"));
        uint paused = FrameSynchr.Instance.LogicFrame;
        for (int i = 0; i < 10; ++i) Lobby.Frame();
        Assert.Equal(paused, FrameSynchr.Instance.LogicFrame);

        Match.Play(() => FrameSynchr.Instance.LogicFrame > paused + 2, Match.Typed("continuelocalgame"));
    }
}
