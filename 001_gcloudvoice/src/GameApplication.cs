/*
 * Drives the client's lifecycle as a singleton. Start sets up quality, resource paths, logging,
 * Lua, commands and serializers. In normal mode it then opens the update window and waits for
 * GameUpdator; in development mode it goes straight to OnUpdateCompleted. That method starts the
 * UI and the resource manager, whose ready callback starts GameClient and sets _updated. Until
 * then Update and LateUpdate tick GameUpdator, and afterwards GameClient. Network replies are read
 * at the start of Update and commands are sent at the end of LateUpdate, so each frame's logic
 * sits between them.
 */
using ICSharpCode.SharpZipLib.BZip2;
using System.Linq;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Stores;

///////////////////////////////////////////////////////////////////////
public class GameApplication
{
    /// <summary>
    /// Becomes true only in OnResLoaded and is never reset here; both per-frame methods use it to
    /// pick GameClient over GameUpdator.
    /// </summary>
    private bool _updated = false;
    private int _FPSTime;
    /// <summary>
    /// Only created by CheckUpdate, so it stays null in development mode; OnUpdateCompleted checks
    /// for that before destroying it.
    /// </summary>
    private GameUpdateViewController UpdateWindow;

    private static GameApplication _instance = new GameApplication();
    public static GameApplication Instance
    {
        get { return _instance; }
    }

    public static ViConstValue<float> VALUE_TimeScale = new ViConstValue<float>("TimeScale", 1.0f);
    public static ViConstValue<int> VALUE_TimerRollSize = new ViConstValue<int>("TimerRollSize", 3000);
    public static ViConstValue<int> VALUE_TimerSpan = new ViConstValue<int>("TimerSpan", 1);

    /// <summary>
    /// When true, Start skips the update check, resources load from local per-platform paths and
    /// ResourceManager.Cached is on. When false, resources are read from persistentDataPath.
    /// </summary>
    public static bool DEVELOPMENT_MODE = false;

    int _pingValue  = 10;
    public int Ping    { get { return _pingValue; } set { _pingValue = value; } }


    int _cellPingValue = 10;
    public int CellPing { get { return _cellPingValue; } set { _cellPingValue = value; } }

    FPSCountor _FPSCountor = new FPSCountor(30);

    /// <summary>
    /// True on Android and iOS players only; InputManager registers keyboard and mouse listeners
    /// only when this is false.
    /// </summary>
    public static bool MobilePlatform
    {
        get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; }
    }

    public float DeltaTime { get { return Time.deltaTime; } }
    public float FPS       { get { return _FPSCountor.Value; } }
    public int FPSTime     { get { return _FPSTime; } }

    ViTimeNode1 _gcTimeNode = new ViTimeNode1();

    ///////////////////////////////////////////////////////////////////////
    public void Start()
    {
        GameQuality.InitQualitySetting();

        // download path
        InitDownloadPath();

        // 将输出打印到文件
        InitLog();

        LogManager.Instance.Start();

        LuaManager.Instance.Start();

        CommandManager.Start();

        // The ViVector3 read and write delegates are installed after ViSerializer.Start and before
        // the SYVELIO modules start.
        ViSerializer.Start();
        // ViVector3
        ViSerializer<ViVector3>.AppendExec = new ViSerializer<ViVector3>.DeleAppend(ViVector3Serializer.Append);
        ViSerializer<ViVector3>.ReadExec = new ViSerializer<ViVector3>.DeleRead(ViVector3Serializer.Read);
        ViSerializer<ViVector3>.ReadStringExec = new ViSerializer<ViVector3>.DeleReadString(ViVector3Serializer.Read);
        ViSerializer<ViVector3>.AppendDictionaryStringExec = new ViSerializer<ViVector3>.DeleAppendDictionaryString(ViVector3Serializer.Append);
        ViSerializer<ViVector3>.ReadDictionaryStringExec = new ViSerializer<ViVector3>.DeleReadDictionaryString(ViVector3Serializer.Read);

        SYVELIONormalDataEx.Start();
        SYVELIOScript.Start();

        ViDebuger.Notice("初始化成功");

        // update program version
        if (!DEVELOPMENT_MODE)
        {
            // Normal mode continues when GameUpdator invokes OnUpdateCompleted; development mode
            // calls it directly.
            CheckUpdate();
        }
        else
        {
            OnUpdateCompleted();
        }
    }

    /// <summary>
    /// Stops the normal log first and the network manager last, after GameClient has destroyed its
    /// space and the UI, command and Lua managers have ended.
    /// </summary>
    public void End()
    {
        NormalLogAssisstant.End();

        // destroy modules
        _gcTimeNode.Detach();
        _FPSCountor.Reset();

        GameClient.Instance.End();
        LogManager.Instance.End();

        UIManager.Instance.End();
        CommandManager.End();
        LuaManager.Instance.End();

        // destroy system|log ... etc.
        LogHelper.Destroy(); // flash the bufbuf

        NetManager.Instance.Destroy();
    }

    ///////////////////////////////////////////////////////////////////////
    public void Update()
    {
        float deltaTime = DeltaTime;

        // Frame length in whole milliseconds, truncated: a deltaTime of 0.0166 s gives 16.
        _FPSTime = (int)(deltaTime * 1000);

        // recv reply from logic-world
        NetManager.Instance.Update0();

        // calcp fps
        _FPSCountor.Update(deltaTime);

        // update logic
        InputManager.Instance.Update(deltaTime);

        // update and recove unused request
        ResourceRequestInterface.UpdateAll(deltaTime);
        VisualResLink.UpdateAll(deltaTime);
        ResourceManagerInstance.Update();

        EntityUpdateList.Update(deltaTime);

        // GameClient is only started once resources are loaded, so until then the updater is
        // ticked instead.
        if (_updated)
            GameClient.Instance.Update(deltaTime);
        else
            GameUpdator.Instance.Update(deltaTime);
    }

    public void LateUpdate()
    {
        // The same frame goes as int milliseconds to the LOD tick manager, in ViTickCount units to
        // the timer, and in seconds to the client or updater.
        int deltaTime = (int)(DeltaTime * 1000);

        // update timer
        AppTimer.Instance.Update((long)(int)(DeltaTime * ViTickCount.SECOND));

        // updates some update delegates
        VisualAsynDelegate.Instance.Update();

        LodTickNodeManager<AppLodTickNode>.Instance.Update(deltaTime);

        if (_updated)
            GameClient.Instance.LateUpdate(DeltaTime);
        else
            GameUpdator.Instance.LateUpdate(DeltaTime);

        // sent command to logic-world
        NetManager.Instance.Update1();
    }

    /// <summary>
    /// Ignores the node that fired and only asks the resource manager for an asynchronous GC pass.
    /// </summary>
    void OnGCCallback(ViTimeNodeInterface node)
    {
        ResourceManagerInstance.AsynExecGC();
    }

    void InitLog()
    {
        // Log files go under persistentDataPath; Normal logs over an hour old are dropped, and device
        // info is the first entry written.
        LogHelper.Init(Application.persistentDataPath);
        LogHelper.ClearLogs(LogCategory.Dirs[LogCategory.Normal]);
        NormalLogAssisstant.Active = true;
        NormalLogAssisstant.Begin();
        NormalLogAssisstant.Printf(BugAgent.GetDeviceInfo());
    }

    void InitDownloadPath()
    {
        ResourceManager.Cached = DEVELOPMENT_MODE;

        if (DEVELOPMENT_MODE)
        {
            switch (Application.platform)
            {
                case RuntimePlatform.OSXEditor:
                    ResourceManager.URL = "file://" + Path.Combine(Application.streamingAssetsPath, string.Empty) + "/";
                    break;

                case RuntimePlatform.Android:
                    ResourceManager.URL = Path.Combine(Application.streamingAssetsPath, string.Empty) + "/";
                    break;

                    // 用于静态测试
                case RuntimePlatform.WindowsPlayer:
                    ResourceManager.URL = "file://" + Path.Combine(Application.streamingAssetsPath, string.Empty) + "/";
                    break;

                    // 用于静态测试
                case RuntimePlatform.IPhonePlayer:
                    ResourceManager.URL = "file://" + Path.Combine(Application.dataPath, "Raw") + "/";
                    break;

                    // 用于静态测试
                case RuntimePlatform.WindowsEditor:
                    ResourceManager.URL = "file://" + Path.Combine(Application.streamingAssetsPath, string.Empty) + "/";
                    break;

                case RuntimePlatform.OSXPlayer:
                    break;
            }
        }
        else
        {
            ResourceManager.URL = Application.persistentDataPath + "/";
        }
    }

    /// <summary>
    /// 初始化资源系统
    /// </summary>
    void InitResourceManager()
    {
        Debug.Log("ResourceManager.BaseDownloadingURL=" + ResourceManager.URL);

        // ReadyCallback is assigned before Start, so OnResLoaded is in place when loading begins.
        ResourceManagerInstance.Instance.UpdateNessessary();
        ResourceManagerInstance.ReadyCallback = OnResLoaded;
        ResourceManagerInstance.Start();
    }

    /// <summary>
    /// 更新应用程序
    /// </summary>
    void CheckUpdate()
    {
        // Added with +=, which keeps any other subscribers; each call adds one more subscription.
        GameUpdator.Instance.UpdateCompletedCallback += OnUpdateCompleted;

        UpdateWindow = new GameUpdateViewController();
        UpdateWindow.Start();
        UpdateWindow.Open();
    }

    /// <summary>
    /// Reached from the updater's callback, directly from Start in development mode, or from
    /// OnEnterGame. It stops the updater, starts the UI, then starts resource loading.
    /// </summary>
    void OnUpdateCompleted()
    {
        if (UpdateWindow != null)
        {
            UpdateWindow.Destroy();
        }

        GameUpdator.Instance.End();

        UIManager.Instance.Start();

        // 初始化资源加载器
        InitResourceManager();
    }

    public void OnEnterGame()
    {
        OnUpdateCompleted();
    }

    /// <summary>
    /// GameClient starts before _updated is set; once it is set, Update and LateUpdate drive
    /// GameClient rather than GameUpdator.
    /// </summary>
    void OnResLoaded()
    {
        GameClient.Instance.Start();
        _updated = true;
    }
}
