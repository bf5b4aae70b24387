using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

// The game keeps its state in singletons (as a Unity game does), so test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class TestSetup
{
    // The game's data folder is the repository's Game/Data, wherever the tests are built.
    public static readonly string Data = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Here()), "../../Game/Data"));
    static readonly List<string> _folders = new List<string>();
    // ViSealedDB<T> of each config row type T.
    static readonly Type[] _tables = Array.ConvertAll(Array.FindAll(typeof(ViSealedData).Assembly.GetTypes(), type => type.IsSubclassOf(typeof(ViSealedData))
        && !type.IsAbstract && !type.ContainsGenericParameters && type.GetConstructor(Type.EmptyTypes) != null), type => typeof(ViSealedDB<>).MakeGenericType(type));

    [ModuleInitializer]
    internal static void Init()
    {
        Application.dataPath = Data;
    }

    static string Here([CallerFilePath] string path = "") { return path; }

    /// <summary>A fresh temporary folder, deleted by End.</summary>
    public static string Folder()
    {
        string path = Directory.CreateTempSubdirectory("game-test-").FullName;
        _folders.Add(path);
        return path;
    }

    /// <summary>Two minutes: a generous bound for any wait but the end of the bot's whole round, whose length the two
    /// sides' AI decide.</summary>
    public const double Wait = 120;

    /// <summary>Runs step until done holds; a TimeoutException after seconds.</summary>
    public static void Until(Func<bool> done, Action step, double seconds = Wait)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.Elapsed.TotalSeconds > seconds) throw new TimeoutException();
            step();
        }
    }

    /// <summary>
    /// Ends what a test started, as the game ends it: GameApplication.End (the client, logs, UI, commands, Lua and
    /// links, also when a test started them by hand), the player's quit (every object), the bot, the lockstep and
    /// the update server; then deletes the test's folders.
    /// </summary>
    public static void End()
    {
        try
        {
            GameApplication.Instance.End();
        }
        finally
        {
            PlayerLoop.Quit();
            ViewControllerManager.EndBotController();
            FrameSynchr.Instance.End();
            UpdateServer.Stop();
            string[] folders = _folders.ToArray();
            _folders.Clear();
            foreach (string folder in folders) if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// The game as a fresh process on a fresh install has it: singletons, config tables, resource and callback
    /// lists, log switches, engine input and folders as at the start, with nothing an earlier test left.
    /// </summary>
    public static void Fresh()
    {
        try
        {
            End();
        }
        finally
        {
            Reset();
        }
    }

    static void Reset()
    {
        // The singletons a fresh process creates, new.
        foreach (Type type in new[] { typeof(GameApplication), typeof(GameClient), typeof(GameDataManager), typeof(GameUpdator),
            typeof(ControllorManager), typeof(ResourceManagerInstance), typeof(EntityManage), typeof(PlayerController), typeof(CameraController),
            typeof(FrameSynchr), typeof(InputManager), typeof(WSADMove), typeof(VisualAsynDelegate), typeof(AppTimer), typeof(LogicTimer),
            typeof(VisualTimer), typeof(LodTickNodeManager<AppLodTickNode>), typeof(LodTickNodeManager<LogicLodTickNode>),
            typeof(LodTickNodeManager<VisualLodTickNode>), typeof(LogicTickManager), typeof(VisualTickManager), typeof(AISystem),
            typeof(CollideSystem), typeof(SpaceViewSystem), typeof(ExpressManager), typeof(TargetSelector),
            typeof(GameMessageController), typeof(SpellHintController), typeof(SpaceItemController), typeof(VisualAttackHint),
            typeof(VisualSkillSlotStatics), typeof(WordFilterInstance) })
        {
            Renew(type, "_instance");
        }
        // The entities and objects that set their instance when they start.
        foreach (Type type in new[] { typeof(Player), typeof(Account), typeof(CellPlayer), typeof(CellGame), typeof(CellRecord), typeof(GameRoom),
            typeof(GameRecord), typeof(PartyMatch) })
        {
            Set(type, "Instance", null);
        }
        foreach (Type type in new[] { typeof(PlayerGuild), typeof(PlayerMailbox), typeof(PlayerFriendList), typeof(PlayerOfflineBox),
            typeof(GuildInstance), typeof(AmateurManager), typeof(GlobalGameObject), typeof(UIResourceController), typeof(LocalServer), typeof(LocalReplay) })
        {
            Set(type, "_instance", null);
        }
        FOWSystem.instance = null;
        SpaceControllor.CurrentSpace = null;
        Singleton<SoundManager>.DestroyInstance();
        Singleton<SoundEventManager>.DestroyInstance();
        Singleton<AmateurDataManager>.DestroyInstance();
        Clear(typeof(BankManager), "m_CommonBankHandles");
        Clear(typeof(RoleHintEx), "_prefabList");
        ClientRobotStateManager.clientRobotState = new ClientRobotState();
        ViewControllerManager.ViewGlobalManager = new GlobalViewControllerManager();
        ViewControllerManager.ViewLoginManager = new LoginViewControllerManager();
        ViewControllerManager.ViewHallManager = new HallViewControllerManager();
        ViewControllerManager.ViewGameManager = new GameViewControllerManager();
        Clear(typeof(ViAsynExecer), "s_list");
        ViFramEndCallbackInterface.Clear();
        Renew(typeof(LogicRandom), "_random");

        // No bundle, manifest or request of an earlier run.
        foreach (string field in new[] { "_vibManifestLoader", "_proManifestLoader", "_resManifestLoader", "_loaderList" }) Renew(typeof(ResourceManagerInstance), field);
        Set(typeof(ResourceManagerInstance), "_GC", false);
        ResourceManagerInstance.ReadyCallback = null;
        foreach (string field in new[] { "UpdateList", "EndList" }) Clear(typeof(ResourceRequestInterface), field);
        foreach (string field in new[] { "_workingList", "_waittingList" }) Clear(typeof(AssetBundleInterface), field);
        ResourceManager.URL = null;
        ResourceManager.Cached = false;
        ResourceManager.Async = true;

        // Every config table empty.
        foreach (Type table in _tables)
        {
            Clear(table, "_datas");
            Clear(table, "_array");
            Set(table, "_isLoaded", false);
        }

        NormalLogAssisstant.Active = SyncLogAssisstant.Active = ReplayLogAssisstant.Active = false;
        ViDebuger.LogLevel = ViLogLevel.Notice;
        ViDebuger.DebugCallback = ViDebuger.InfoCallback = ViDebuger.NoticeCallback = ViDebuger.WarningCallback = ViDebuger.ErrorCallback = null;
        foreach (string field in new[] { "_held", "_now", "_before", "_axes" }) Clear(typeof(Input), field);
        Application.dataPath = Data;
        Application.targetFrameRate = -1;
        Application.persistentDataPath = Folder();
        Set(typeof(PlayerPrefs), "_values", null);
    }

    static FieldInfo Field(Type type, string name)
    {
        return type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
    }

    static void Set(Type type, string field, object value)
    {
        Field(type, field).SetValue(null, value);
    }

    static void Renew(Type type, string field)
    {
        Set(type, field, Activator.CreateInstance(Field(type, field).FieldType, true));
    }

    static void Clear(Type type, string field)
    {
        object list = Field(type, field).GetValue(null);
        list.GetType().GetMethod("Clear", Type.EmptyTypes).Invoke(list, null);
    }
}

/// <summary>A test class whose tests each start from the game as a fresh process has it, and end what they started.</summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        TestSetup.Fresh();
    }

    public virtual void Dispose()
    {
        TestSetup.End();
    }
}
