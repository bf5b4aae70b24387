using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Support for the tests that run a user's input lines (PlayerInput, as the player reads them from standard input) from
// the program's start, against the game's server stand-in where one runs (Lobby: stubs/GameServer in process).
static class Match
{
    /// <summary>
    /// From the create-role window (after Lobby.Login) to the battle: the name typed and the role created, the daily
    /// sign-in closed, the party's match started (once the hall has its party's state) and its ready check accepted,
    /// the Knight picked and readied (the second press skips the skin countdown).
    /// </summary>
    public static readonly string[] ToBattle =
    {
        "input \"UI Root/UICreatePlayerWindow/PlayerNameInput\" Ann",
        "click \"UI Root/UICreatePlayerWindow/CreateButton\"",
        "click \"UI Root/UIDailySignWindow/CloseButton\"",
        "wait 1",
        "click \"UI Root/UIPlayGameWindow/StartMatch\"",
        "click \"UI Root/UIMatchWindow/Accept\"",
        "click \"UI Root/UISelectHeroWindow/HeroItemPanel/ScrollView/Grid/" + BattleWorld.Hero + "\"",
        "click \"UI Root/UISelectHeroWindow/ReadyButton\"",
        "click \"UI Root/UISelectHeroWindow/ReadyButton\"",
    };

    /// <summary>The settings window's exit (a surrender), then the result window's exit back to the hall.</summary>
    public static readonly string[] Surrender =
    {
        "click \"UI Root/UIQuickChatWindow/Setting\"",
        "click \"UI Root/UISettingWindow/Menu/1\"",
        "click \"UI Root/UISettingWindow/Panels/1/ExitGame\"",
        "click \"UI Root/UIBattleResultWindow/Exit\"",
    };

    /// <summary>The exceptions the game logged since the last Login.</summary>
    public static readonly List<string> Errors = new List<string>();

    static Match()
    {
        Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Exception) Errors.Add(text + "\n" + stack); };
    }

    /// <summary>The program's start and job 7's login (Lobby.Login).</summary>
    public static void Login()
    {
        Errors.Clear();
        Lobby.Login("tester");
    }

    /// <summary>Login, then the lines to the battle, until its logic frames run and the fight windows are up.</summary>
    public static void Battle()
    {
        Login();
        Play(() => FrameSynchr.Instance.LogicFrame > 2 && StartTestSupport.Window(UIResourceName.WIN_QuickChat) != null, ToBattle);
    }

    /// <summary>The user's lines, done one between two frames of the program and the server, until done holds.</summary>
    public static void Play(Func<bool> done, params string[] lines)
    {
        Play(done, TestSetup.Wait, lines);
    }

    public static void Play(Func<bool> done, double seconds, params string[] lines)
    {
        PlayerInput input = new PlayerInput(new StringReader(string.Join("\n", lines) + "\n"));
        TestSetup.Until(done, () => { input.Update(); Lobby.Frame(); }, seconds);
    }

    /// <summary>The debug console's button, which shows (or hides again) its log and input.</summary>
    public const string Console = "click \"UI Root/UIDebugWindow/DebugButton\"";

    /// <summary>A line typed into the debug console's input (shown by Console) and submitted.</summary>
    public static string Typed(string command)
    {
        return "input \"UI Root/UIDebugWindow/Input\" " + command;
    }

    /// <summary>The player's hero.</summary>
    public static GameUnit Hero
    {
        get { return PlayerController.Instance.Player; }
    }
}
