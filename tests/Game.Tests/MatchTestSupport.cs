using System;
using System.Reflection;
using System.Threading;
using RakNet;
using UnityEngine;

// Support for MatchTests: the client as GameApplication runs it after start-up, with the battle's config rows and
// map bundles.
static class Match
{
    /// <summary>
    /// What GameApplication.Start sets up for the network (serializers, entity types) and the UI (scene object, screen
    /// managers), the typed commands, the NetManager links as the login sets them up, the logged-in player (the hero
    /// select reads it), and the client of Client().
    /// </summary>
    public static void Start()
    {
        ViSerializer.Start();
        SYVELIONormalDataEx.Start();
        SYVELIOScript.Start();
        UiTestSupport.Scene();
        ViewControllerManager.Start();
        CommandManager.Start();
        NetManager.Instance.Init(10);
        BattleWorld.Player();
        Client();
    }

    /// <summary>
    /// The client platform, the log folders under persistentDataPath (GameApplication.InitLog) and the
    /// shipped data (BattleWorld). GameApplication drives GameClient from here on, as after its resources
    /// are loaded.
    /// </summary>
    public static void Client()
    {
        ControllorManager.Instance.SetCodePlatform(CodePlatform.Client);
        LogHelper.Init(Application.persistentDataPath);
        typeof(GameApplication).GetField("_updated", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(GameApplication.Instance, true);
        BattleWorld.Data();
    }

    /// <summary>One frame of the game at 30 fps, as MainScript runs GameApplication.</summary>
    public static void Frame()
    {
        PlayerLoop.Frame(1 / 30f);
        GameApplication.Instance.Update();
        GameApplication.Instance.LateUpdate();
    }

    /// <summary>Runs frames until done() holds.</summary>
    public static void Until(Func<bool> done)
    {
        TestSetup.Until(done, Frame);
    }

    public static GameUnit Hero
    {
        get { return EntityManage.Instance.GetHero(1); }
    }

    /// <summary>The UDP port a started RakNetWork's peer is bound to.</summary>
    public static ushort Port(RakNetWork end)
    {
        RakPeerInterface peer = (RakPeerInterface)typeof(RakNetWork).GetField("_peer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(end);
        string address = peer.GetExternalID(null).ToString();
        return ushort.Parse(address.Substring(address.IndexOf('|') + 1));
    }

    /// <summary>Runs the ends' Update until done() holds.</summary>
    public static void Pump(Func<bool> done, params RakNetWork[] ends)
    {
        TestSetup.Until(done, () => { foreach (RakNetWork end in ends) end.Update(); Thread.Sleep(5); });
    }
}
