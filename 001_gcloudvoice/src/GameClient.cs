/*
 * Runs the game once resources are ready. Start loads client data; on completion it sets up shared
 * asset lists, UI atlases, sound events and the word filter, creates AmateurDataManager and enters
 * the login view. CreateSpace opens the loading view, builds the map through the controller
 * manager and starts sync and replay logs. DestroySpace ends the local server, player, camera and
 * space, then clears network state and those logs. CreateLocalGame and CreateLocalReplay connect
 * through a local pipe before creating the game.
 */
using System.Collections.Generic;
using UnityEngine;

///////////////////////////////////////////////////////////////////////
// game client : load perfab|config|other resource
public class GameClient
{
    private static GameClient _instance = new GameClient();
    public static GameClient Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Starts as Offline; SetGameMode is the only writer, and the local helpers set Offline or
    /// Replay.
    /// </summary>
    private GameMode _mode = GameMode.Offline;

    private ushort _playerIndex = 1;
    public  ushort PlayerIndex { get { return _playerIndex; } set { _playerIndex = value; } }

    public bool IsReplay { get { return _mode == GameMode.Replay; } }
    public bool IsOffline { get { return _mode == GameMode.Offline; } }

    public void SetGameMode(GameMode mode)
    {
        _mode = mode;
    }

    public void Start()
    {
        LoadClientData();
    }

    public void End()
    {
        DestroySpace();
    }

    /// <summary>
    /// Space visuals get milliseconds; the local server and replay run their first phase here and
    /// their second in LateUpdate.
    /// </summary>
    public void Update(float deltaTime)
    {
        SpaceControllor.VisualUpdate((int)(deltaTime * 1000));

        LocalServer.Update0();
        LocalReplay.Update0();
    }

    public void LateUpdate(float deltaTime)
    {
        ViAsynExecer.UpdateAll(deltaTime);
        SpaceControllor.LateUpdate(deltaTime);

        LocalServer.Update1();
        LocalReplay.Update1();
    }

    
    void LoadClientData()
    {
        // The completion callback is set before loading is requested.
        GameDataManager.Instance.DataCompletedCallback = OnClientDataCompleted;
        GameDataManager.Instance.LoadClientData();
    }

    void OnClientDataCompleted()
    {
        // asset bundle 公共资源
        AssetBundleResource.SetCommondResList();
        UIManager.Instance.LoadAtlasPrefab();
        ResourcePreLoading.UIHomePreLoading();
        Singleton<SoundEventManager>.instance.LoadEvent();
        // 脏字库
        WordFilterInstance.Start();
		Singleton<AmateurDataManager>.CreateInstance();		
		//新手引导
		AmateurManager.Instance.CheckSkipIntoLobby();
        // 完成所有资源加载进入登录界面
        ViewControllerManager.EnterLogin();
    }

    ///////////////////////////////////////////////////////////////////////
    /// 运行游戏
    public void CreateSpace(GameInitData data)
    {
        ViewControllerManager.ViewGameManager.OpenLoadingGame();

        // 创建地图控制器
        SpaceControllor.CurrentSpace = ControllorManager.Instance.CreateSpaceControllor(data.SpaceID);
		
        // 创建地图
        SpaceControllor.CurrentSpace.CreateSpace(data);

        SyncLogAssisstant.Begin();
        ReplayLogAssisstant.Begin();

        SpaceViewSystem.Instance.Init(data.FactionCount);
    }

    public void DestroySpace()
    {
        // 先结束服务端/录像端
        LocalServer.Destroy();

        // 再结束客户端
        PlayerController.Instance.Destroy();
        CameraController.Instance.Clear();

        // 场景(内含ui关联到场景)
        SpaceControllor space = SpaceControllor.CurrentSpace;
        // With no current space, only the client, network and log cleanup run, and CellGame.OnEnd
        // is skipped.
        if (space != null)
        {
            // 资源引用管理 内涵有一部分是独立的spacecontrollor
            space.Destroy();

            SpaceControllor.CurrentSpace = null;

            CellGame.Instance.OnEnd();
        }

        NetManager.Instance.ClearGame();

        SyncLogAssisstant.End();
        ReplayLogAssisstant.End();
    }

    public void CreateLocalGame(uint spaceID, uint heroID)
    {
        // The pipe and local server are created before the local login, and the player before the
        // game.
        ViLocalPipe.Create();

        LocalServer.Create();
        NetManager.Instance.LoginToLocal();


        SetGameMode(GameMode.Offline);
        LocalServer.Instance.CreatePlayer("local");

        // Builds a one-member list holding only the chosen hero for the local server's CreateGame.
        List<SpaceMemberProperty> lsmp = new List<SpaceMemberProperty>();
        var info = new SpaceMemberProperty();
        info.HeroID = heroID;
        info.ClientState = 2;   //ready, set full
        lsmp.Add(info);
        LocalServer.Instance.CreateGame(spaceID, 1, 1, lsmp);
    }

    public void CreateLocalReplay(string file)
    {
        ViLocalPipe.Create();

        LocalReplay.Create();
        NetManager.Instance.LoginToLocal();

        SetGameMode(GameMode.Replay);
        LocalReplay.Instance.CreatePlayer("local");
        LocalReplay.Instance.CreateGame(file);
    }

    /// <summary>
    /// Needs CurrentSpace set by CreateSpace first; the camera is then updated at once with a zero
    /// delta.
    /// </summary>
    public void SetCamera(ViProvider<ViInt3> posProvider)
    {
        SpaceControllor.CurrentSpace.SetCamera(posProvider);
        CameraController.Instance.Update(0, true); 
    }
}
