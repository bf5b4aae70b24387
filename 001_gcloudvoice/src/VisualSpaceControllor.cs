/*
 * Runs the client view of a game space and steps its logic. CreateSpace stores the init data,
 * creates the space's objects and starts loading the scene, navigation and shelter assets. When
 * the scene arrives, OnSceneLoaded builds the nav and shelter maps, the camera and the visual
 * timer, and joins the chat room named guest. OnVisualUpdate then polls IsLoadCompleted each frame
 * until scene, space and preloading are all done, and OnSpaceLoaded then binds the player, camera,
 * light and fog and connects to the cell. After OnLogicStart, OnLogicUpdate advances the gameplay
 * systems on each fixed step while _isReady is set, and a tick node reports a hero checksum for
 * sync checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VisualSpaceControllor : SpaceControllor
{
    /// <summary>
    /// Set by the scene callback; together with IsLoaded and the preloading flag it decides when
    /// OnSpaceLoaded runs.
    /// </summary>
    private bool _sceneLoaded;
    private ViTimeNode1 _gameStartTimeNode = new ViTimeNode1();
    /// <summary>
    /// Ticks every 1000 units once OnLogicStart attaches OnCheckSync to it.
    /// </summary>
    private LogicLodTickNode _syncCheckTimeNode = new LogicLodTickNode();
    private GameObject _fog;
    private FOWSystem _fowsystem;
    private GameScene _gameScene;
 
    #region ISpaceControllor members

    public VisualSpaceControllor()
	{
	}

    public GameScene GameScene
    {
        get { return _gameScene; }
    }
    public override void Destroy()
    {
        base.Destroy();
        // Both time nodes are detached first so neither callback fires on a torn-down space; the
        // room left at the end is the one joined in OnSceneLoaded.
        _syncCheckTimeNode.Detach();
        _gameStartTimeNode.Detach();
        CollideSystem.Instance.Destroy();
        ViDeleter.Destroy(_gameScene);
        _fowsystem = null;
        PlayerController.Instance.Init(null);
        GameObject.DestroyImmediate(_fog);
        FrameSynchr.Instance.End();

        RealTimeChat.QuitRoom("guest");
    }

    /// <summary>
    /// start to create the views and load the assets. If load finished, then differern space is going to be born
    /// </summary>
    /// <param name="data">space which  is going to be created</param>
    public override void CreateSpace(GameInitData data)
    {
        // Stored before loading begins because OnSceneLoaded reads FactionCount from it.
        _gameInitData = data;
        CreateSpace(data.SpaceID);
        // Both flags are cleared so the visual update keeps waiting until the new scene and
        // preloading finish.
        _allLoaded = false;
        _sceneLoaded = false;
        _gameScene = new GameScene();
        _gameScene.Load(Config.Resource.Path, Config.Resource.File, Config.NavMap.Path, Config.NavMap.File, Config.ShelterMap.Path, Config.ShelterMap.File, OnSceneLoaded);

        // Objects are created right away and do not wait for the scene callback.
        CreateObjects();

        ResourcePreLoading.UIPreLoading();
        ResourcePreLoading.NormalPreLoading();

        ResourceManagerInstance.Instance.UpdateNessessary();
    }
    #endregion

    #region Load callback
    private void OnSceneLoaded()
    {
        _sceneLoaded = true;

        // The nav and shelter maps are built from BlobStream bytes on objects of the freshly
        // loaded scene, so this must run after the load.
        byte[] datas = GetNavDataByObject();
        CreateNavMap(datas);
        byte[] sheltData = GetShelterDataByObject();
        CreateShelterMap(sheltData);
        // Example: with 2 factions the shelter is initialised with 3.
        Shelter.Init(_gameInitData.FactionCount + 1);

        InitCamera();
        InitVisualTimer();

        RealTimeChat.JoinRoom("guest");
    }

    void OnSpaceLoaded()
    {
        // Set first because OnVisualUpdate tests _allLoaded before calling IsLoadCompleted, so
        // once it is true this method is not reached again.
        _allLoaded = true;
        EntityControllor entity = null;
        int playerID = GameClient.Instance.PlayerIndex;
        bool bFind = EntityManage.Instance.GetHero(playerID, out entity);
        // Without a hero for this player index, no player is bound and the camera and light follow
        // the free input position instead.
        if (bFind)
        {
            EntityManage.Instance.Player = entity;
            PlayerController.Instance.Init(entity);
            SetCamera(entity.VisualPosProvider);
            //Create Dynamic light
            CreateLightControllor(entity.VisualPosProvider);
        }
        else
        {
            ViProvider<ViInt3> pos = InputManager.Instance.FreePosProvider;
            SetCamera(pos);
            CreateLightControllor(pos);
        }
        //Create Fog
        if (Info.Fog != (int)FogType.NoneFog)
        {
            // GetCamera resets the scene camera's local transform again before the fog effect
            // component is added to it.
            CreateFog(GetCamera());
        }

        // The faction is set only on the static instance, and only if one exists.
        if(FOWSystem.instance!=null)
        {
            FOWSystem.instance.faction = SpaceControllor.CurrentSpace.Faction;
        }

        AnimationController.DefaultSpeed = 1.0f;

        NetManager.Instance.ConnectToCell();
        // Scene load data is cleared and a GC requested only after everything is bound, just
        // before OnEnterSpace.
        _gameScene.Clear();
        ResourceManagerInstance.AsynExecGC();

        OnEnterSpace();
    }

    protected override void OnEnterSpace()
    {
    }
    #endregion

    #region PAUSE, CONTINUE

    public override void Pause()
    {
        // Only the logic step stops; OnVisualUpdate keeps running.
        _isReady = false;
    }

    public override void Continue()
    {
        _isReady = true;
    }
    #endregion

    #region Create/Destroy Space Objects

    public override void CreateObjects()
    {
        CreateNormalNpcs();
        CreateGroupNpcs();
        CreateNpcController();
        CreateHeros();
    }
    #endregion

    #region start/end

    public override void OnLogicStart()
    {
        _isReady = true;
        // The logic timer starts before anything schedules on it; the game start callback fires
        // after Config.StartTime.
        InitLogicTimer();

        EntityManage.Instance.SetActive(true);
        Shelter.Active();
        _groupNpcManager.Active();
        _normalNpcManager.Active();
        _gameStatics.Start();
        AISystem.Instance.Start();
        InputManager.Instance.Start();
        SpaceItemController.Instance.InitSpaceItemData(SpaceControllor.CurrentSpace.Info.Shop);

        LogicTimer.Instance.SetTime(_gameStartTimeNode, Config.StartTime, OnGameStart);
        // The span is set before attaching, so the checksum is sent every 1000 units.
        _syncCheckTimeNode.SetSpan(1000);
        _syncCheckTimeNode.Attach(OnCheckSync);

        _robotManager.ActiveRobotAll();
    }

    public override void OnLogicEnd(int winFaction)
    {
        ViewControllerManager.ViewGameManager.OnGameOver(winFaction);
    }

    #endregion

    #region Scene main logic
    /// <summary>
    /// update the views in the fixed time interval
    /// </summary>
    /// <param name="deltaTime">time span since the last update</param>
    public override void OnVisualUpdate(int deltaTime)
    {
        // The frame synchroniser may rewrite deltaTime; a zero result skips the whole visual
        // frame, including UpdateFrame1.
        FrameSynchr.Instance.UpdateFrame0(ref deltaTime);
        if (deltaTime == 0) return;

        // While loading, each frame calls IsLoadCompleted, which runs OnSpaceLoaded on success;
        // once _allLoaded is set the && short-circuits and the check stops.
        if (!_allLoaded && !IsLoadCompleted())
        {
            return;
        }

        EntityManage.Instance.OnVisualUpdate(deltaTime);
        SpellHintController.Instance.Update(deltaTime);
        ExpressInterface.OnVisualUpdate(deltaTime);

        VisualTimer.Instance.Update(deltaTime);
        VisualTickManager.Instance.Update(deltaTime);
        LodTickNodeManager<VisualLodTickNode>.Instance.Update(deltaTime);

        // Null until CreateFog runs, so fog is updated only when the space config enables it.
        if (_fowsystem != null)
            _fowsystem.UpdateFow();
        if (_gameScene != null) _gameScene.Update(deltaTime);

        RealTimeChat.Update();

        FrameSynchr.Instance.UpdateFrame1();
    }
    /// <summary>
    /// update the scene once a frame
    /// </summary>
    public override void OnLateUpdate(float deltaTime)
    {
        CameraController.Instance.Update(deltaTime);
        RoleHintInterface.UpdateAll(deltaTime);
        ViewControllerManager.ViewGameManager.Update(deltaTime);
    }


    /// <summary>
    /// update the logic in the fixed time interval
    /// </summary>
    /// <param name="deltaTime">time span since the last update</param>
    public override void OnLogicUpdate(int deltaTime)
    {
        // Nothing advances until OnLogicStart or Continue sets _isReady.
        if (!_isReady) return;

        // The sync log brackets one full logic step.
        SyncLogAssisstant.PrintBegin();
        CollideSystem.Instance.Update();
        EntityManage.Instance.OnLogicUpdate(deltaTime);
        ExpressInterface.OnLogicUpdate(deltaTime);
        LogicTimer.Instance.Update(deltaTime);
        LogicAsynDelegate.Instance.Update();

        LogicTickManager.Instance.Update(deltaTime);
        LodTickNodeManager<LogicLodTickNode>.Instance.Update(deltaTime);

        ViFramEndCallbackInterface.Update();
        UpdatableObjects<AsyncCallbackEx>.Update(deltaTime);
        UpdatableObjects<AsyncEventCallbackEx>.Update(deltaTime);

        SyncLogAssisstant.PrintfEnd();
    }
    #endregion

    #region Create effects

    public override void SetCamera(ViProvider<ViInt3> posProvider)
    {
        CreateCameraControllor(posProvider);
    }

    public override EffectInterface CreateHitEffect(int ID, ViProvider<ViInt3> posProvider)
    {
        VisualHitEffectStruct data = ViSealedDB<VisualHitEffectStruct>.GetData(ID);
        return VisualEffectManager.CreateHitEffect(data, posProvider);
    }
    #endregion

    #region timer callback
    void OnGameStart(ViTimeNodeInterface node)
    {
        OnGameStart();
    }
    protected override void OnGameStart()
    {
        _npcBirthControllorMgr.Active();
    }

    private void OnCheckSync(int deltaTime)
    {
        // Int64 sum of each hero's sync value; heroes reporting 40 and 2 send 42. It is sent with
        // the current logic frame and the real time in milliseconds, truncated to int.
        Int64 sumdata = 0;

        Dictionary<int, EntityControllor> heros = EntityManage.Instance.Heros;
        foreach(KeyValuePair<int, EntityControllor> pair in heros)
        {
            GameUnit unitEnt = pair.Value.LogicEntity;
            sumdata += unitEnt.GetSyncData();
        }

        CellPlayerRakNetInvoker.CheckSync(FrameSynchr.Instance.LogicFrame, sumdata, (int)(Time.realtimeSinceStartup * 1000));
    }

    #endregion

    #region load check
    protected override bool IsLoadCompleted()
    {
        if (_sceneLoaded && this.IsLoaded && ResourcePreLoading.IsPreLoadingEnd)
        {
            // Returning true also runs OnSpaceLoaded as a side effect.
            OnSpaceLoaded();
            return true;
        }
        return false;
    }
    #endregion

    #region assisst
    public Camera GetCamera()
    {
        // Assumes the scene resource contains a Camera; every call zeroes its position and
        // rotation relative to its parent.
        Camera cam = _gameScene.ResObj.GetComponentInChildren<Camera>() as Camera;
        cam.transform.localPosition = Vector3.zero;
        cam.transform.localRotation = Quaternion.identity;

        return cam;
    }

    public byte[] GetNavDataByObject()
    {
        byte[] data;
        BlobStream bs = _gameScene.NavMapObject.GetComponent<BlobStream>();
        data = bs.GetData();
        return data;
    }
    public byte[] GetShelterDataByObject()
    {
        byte[] data;
        BlobStream bs = _gameScene.ShelterObject.GetComponent<BlobStream>();
        data = bs.GetData();
        return data;
    }
    #endregion

    private void InitVisualTimer()
    {
        // The roll size is passed for both of the last two timer parameters.
        uint spanFactor = (uint)GameApplication.VALUE_TimerRollSize.Value;
        VisualTimer.Instance.Start(TimeAssisstant.GetTime(), 0, (uint)GameApplication.VALUE_TimerSpan.Value, spanFactor, spanFactor);
    }
    private void CreateFog(Camera camera)
    {
        _fog = new GameObject();
        _fog.name = "Fow";
        _fowsystem = _fog.AddComponent<FOWSystem>();
        _fowsystem.WorldSize = new Vector2(Config.Area.WidthX, Config.Area.WidthY);
        _fowsystem.shelter = Shelter;
        camera.gameObject.AddComponent<FOWEffect>();
    }

    private void QualitySettingCamera(Camera camera)
    {
        // Below Normal quality the bloom is disabled; the camera is assumed to carry a MobileBloom
        // component.
        if (GameQuality.GameQualityLevel < QualityLevel.Normal)
        {
            camera.renderingPath = RenderingPath.Forward;
            MobileBloom ebloom = camera.gameObject.GetComponent<MobileBloom>();
            ebloom.enabled = false;
        }
    }

    private void InitCamera()
    {
        Camera camera = GetCamera();

        camera.renderingPath = RenderingPath.Forward;
        // Clears the UI layer's bit so the scene camera does not render UI; for layer index n this
        // removes bit 1 << n.
        camera.cullingMask &= ~((int)(1 << LayerMask.NameToLayer("UI")));
        CameraController.Instance.SetCamera(camera, camera.transform.parent);
        GlobalGameObject.Instance.SceneCamera = camera;

        QualitySettingCamera(camera);
    }

    private void CreateLightControllor(ViProvider<ViInt3> target)
    {
        // The light is looked up by name and reused, so a later space retargets it instead of
        // adding another.
        DynamicLight light = LightController.Instance.GetLight("DynamicLight") as DynamicLight;
        if(null == light)
        {
            light = new DynamicLight(target);
            LightController.Instance.AddLight("DynamicLight", light);
        }
        else
        {
            light.SetTarget(target);
        }

        Texture2D lightingMap = null;
        // If the scene has no SceneConfig, a null lighting map is passed on.
        SceneConfig cfg = _gameScene.ResObj.GetComponent<SceneConfig>();
        if(cfg != null)
        {
            lightingMap = cfg.lightingMap;
        }

        light.InitDynamicLight(lightingMap, Config);
    }
    private void CreateCameraControllor(ViProvider<ViInt3> target)
    {
        CursorCamera camera = CameraController.Instance.GetController("CursorCamera") as CursorCamera;
        if(null == camera)
        {
            // A new controller gets distances 4 and 8 on its inf and sup configs and is registered
            // under its name with the value 10.
            camera = new CursorCamera(target);
            CursorCamera.ConfigStruct inf = camera.Inf;
            CursorCamera.ConfigStruct sup = camera.Sup;
            inf.Distance = 4f;
            sup.Distance = 8f;
            camera.Set(inf, sup);
            CameraController.Instance.AddController("CursorCamera", 10, camera);
        }
        else
        {
            camera.SetTarget(target);
        }

        CameraPosDirInterface posdir = CameraController.Instance.CameraPosDir;
        // Set on every call, including when an existing controller is retargeted; 7.5 lies between
        // the 4 and 8 set above.
        posdir.Distance = 7.5f;
    }
}
