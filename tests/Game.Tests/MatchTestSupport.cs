using System;
using System.Reflection;
using System.Threading;
using RakNet;
using UnityEngine;

// Support for MatchTests: the client as GameApplication runs it after start-up, with the battle's config rows and
// map bundles, and the loading window the match opens.
static class Match
{
    /// <summary>
    /// What GameApplication.Start sets up for the network (serializers, entity types) and the UI (scene object, screen
    /// managers), the typed commands, the NetManager links as the login sets them up, and the client of Client().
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
        Client();
    }

    /// <summary>
    /// The client platform, the log folders under persistentDataPath (GameApplication.InitLog), space 1
    /// with hero 1 (BattleWorld), and the loading window with its item templates. GameApplication drives
    /// GameClient from here on, as after its resources are loaded.
    /// </summary>
    public static void Client()
    {
        ControllorManager.Instance.SetCodePlatform(CodePlatform.Client);
        LogHelper.Init(Application.persistentDataPath);
        typeof(GameApplication).GetField("_updated", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(GameApplication.Instance, true);
        BattleWorld.Rows();
        BattleWorld.Bundles();
        UILoadGameWindow load = UiTestSupport.Window<UILoadGameWindow>();
        UiTestSupport.Add<LoadGameItemScript>(load.LeftLoadGameTemplate);
        UiTestSupport.Add<LoadGameItemScript>(load.RightLoadGameTemplate);
    }

    /// <summary>
    /// After the program's start (Lobby.Login): space 1 with hero 1 (BattleWorld), the map bundles under the start's URL
    /// where the window bundles are, and hero 1 on offer (HeroStruct) as the hero select lists it.
    /// </summary>
    public static void Online()
    {
        string url = ResourceManager.URL;
        BattleWorld.Rows();
        BattleWorld.Bundles();
        StartTestSupport.Copy(ResourceManager.URL, url);
        ResourceManager.URL = url;
        BattleWorld.Rows(new HeroStruct { ID = BattleWorld.Hero, HeroFKey = new ViForeignKey<EntityStruct>(BattleWorld.Hero) });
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
