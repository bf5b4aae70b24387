/*
 * Abstract base controller for one game space. A static current space receives the per-frame
 * visual and late updates. CreateSpace(int) loads the space and config records and builds the
 * GameSpace and the NPC, statistics and robot managers; the map, hero, NPC and timer setup methods
 * read that state and must run after it. IsLoaded reports completion by matching created and
 * loaded hero counts and asking each NPC manager, and Destroy releases the owned objects and
 * resets the shared singletons and node pools.
 */
using System.Collections.Generic;
using Spell;
using UnityEngine;


public abstract partial class SpaceControllor : ViDeletableInterface
{
    #region Data
    /// <summary>
    /// Incremented once for each hero entity that is created, and compared with _heroLoadedCount by
    /// IsLoaded.
    /// </summary>
    private int _heroCount;
    /// <summary>
    /// Incremented by the OnCreateHeroLoaded callback handed to each hero creation.
    /// </summary>
    private int _heroLoadedCount;

    protected bool _isReady;
    protected bool _allLoaded;

    protected GameSpace _gameSpace;
    protected SpaceStruct _spaceInfo;
    protected SpaceConfigStruct _spaceConfig;
    protected SpaceRewardStruct _spaceReward;

    protected GameInitData _gameInitData;

    protected GroupNPCManager _groupNpcManager;
    protected NormalNPCManager _normalNpcManager;

    protected NPCBirthControllorManager _npcBirthControllorMgr;

    protected GameStatics _gameStatics;

    protected RobotManager _robotManager;

    /// <summary>
    /// The one instance that receives the static VisualUpdate and LateUpdate calls; with null, both
    /// do nothing.
    /// </summary>
    private static SpaceControllor _currentSpace = null;

    protected ushort _faction = 1;
    #endregion

    #region Property
    public SpaceStruct Info { get { return _spaceInfo; } }
    public SpaceConfigStruct Config { get { return _spaceConfig; } }
    public SpaceRewardStruct RewardConfig { get { return _spaceReward; } }

    public Shelter Shelter { get { return _gameSpace.Shelter; } }

    public GameSpace GameSpace { get { return _gameSpace; } }

    public Navigator Navigator { get { return _gameSpace.Navigator; } }

    public GameStatics GameStatics { get { return _gameStatics; } }

    public RobotManager RobotManager
    {
        get { return _robotManager;}
    }

    public ushort Faction
    {
        get { return _faction; }
        set { _faction = value; }
    }

    public int FactionCount{get { return _gameInitData.FactionCount; }}
    #endregion

    #region Static Func
    /// <summary>
    /// Added to every visual update delta, so a non-zero value shifts each frame's reported time.
    /// </summary>
    public static int FrameDelta = 0;
    public static void VisualUpdate(int deltaTime)
    {
        if (_currentSpace != null)
        {
            _currentSpace.OnVisualUpdate(deltaTime +FrameDelta);
        }
    }

    public static void LateUpdate(float deltaTime)
    {
        if (_currentSpace != null)
        {
            _currentSpace.OnLateUpdate(deltaTime);
        }
    }

    public static SpaceControllor CurrentSpace
    {
        get { return _currentSpace; }
        set { _currentSpace = value; }
    }
    #endregion

    #region Public Func
    public bool IsLoaded
    {
        // The managers are created by CreateSpace(int), so this requires that call first. It
        // becomes true only once every created hero has reported loading and all three NPC
        // managers report loaded.
        get { return _heroCount == _heroLoadedCount && _groupNpcManager.IsLoaded() && _npcBirthControllorMgr.IsLoaded() && _normalNpcManager.IsLoaded(); }
    }

    public virtual void Pause()
    { }

    public virtual void Continue()
    { }

    public virtual void CreateSpace(GameInitData data)
    {
    }

    public virtual void CreateObjects()
    {
    }

    protected virtual bool IsLoadCompleted()
    {
        return false;
    }

    public virtual void OnLogicStart()
    {
    }

    public virtual void OnLogicEnd(int winFaction)
    { }

    public virtual void OnLogicUpdate(int deltaTime)
    { }

    protected virtual void OnGameStart()
    { }

    protected virtual void OnGameEnd()
    { }

    public virtual void OnVisualUpdate(int deltaTime)
    { }

    public virtual void OnLateUpdate(float deltaTime)
    { }

    protected virtual void OnEnterSpace()
    { }

    public virtual void SetCamera(ViProvider<ViInt3> posProvider)
    { }
    #endregion

    #region Virtual Func
    public virtual EffectInterface CreateHitEffect(int ID,ViProvider<ViInt3> posProvider)
    {
        return null;
    }
    #endregion

    #region Iterface
    public void Navigate(ViInt3 fromPos, ViInt3 toPos, uint maxStep, List<ViInt3> route)
    {
        Navigator.Navigate(fromPos, toPos, maxStep, route);
    }

    public bool Pick(ViInt3 fromPos, ViInt3 toPos, ref ViInt3 pos)
    {
        return Navigator.Pick(fromPos, toPos, ref pos);
    }
    #endregion

    #region AreaAura Data
    /// <summary>
    /// Area auras registered through AreaAuraPushback and destroyed by AreaAuraClear when the space
    /// is destroyed.
    /// </summary>
    private ViRefList2<AuraInterface> _areaAuraList = new ViRefList2<AuraInterface>();

    public ViRefList2<AuraInterface> AreaAuraList
    {
        get { return _areaAuraList; }
    }

    public void AreaAuraPushback(ViRefNode2<AuraInterface> node)
    {
        _areaAuraList.PushBack(node);
    }

    public void AreaAuraClear()
    {
        // The iterator advances to the next node before Destroy is called, so the walk does not
        // read the current node after its aura is destroyed. The list is walked, not emptied, by
        // this method.
        _areaAuraList.BeginIterator();
        while (!_areaAuraList.IsEnd())
        {
            var aura = _areaAuraList.CurrentNode.Data;
            _areaAuraList.Next();

            aura.Destroy();
        }
    }
    #endregion

    public virtual void Destroy()
    {
        // Owned objects go through ViDeleter first; the global managers and node pools are then
        // reset so a later space starts without entities, timers or events from this one.
        _spaceInfo = null;
        _spaceConfig = null;

        ViDeleter.Destroy(_gameSpace);
        ViDeleter.Destroy(_groupNpcManager);
        ViDeleter.Destroy(_normalNpcManager);
        ViDeleter.Destroy(_npcBirthControllorMgr);
        ViDeleter.Destroy(_gameStatics);
        ViDeleter.Destroy(_robotManager);
        AISystem.Instance.ClearAI();

        LogicTimer.Instance.End();
        EntityManage.Instance.Destroy();
        NPCBirthObjectMaker.Destroy();
        VisualExpressMaker.Destroy();
        ViObserverNode.Clear();
        ExpressManager.Instance.Destroy();
        ExpressInterface.ClearAllExpress();
        AreaHitEffect.Clear();
        ViRefNodeMaker<EventNode>.Destroy();
        ViRefNodeMaker<AsyncEventCallbackEx>.Destroy();
        ViRefNodeMaker<ViObserverNode>.Destroy();
        ViRefNodeMaker<ViSpaceEntity>.Destroy();
        ViRefNodeMaker<EntityControllor>.Destroy();
        SpellHandleManager.End();
        AreaAuraClear();
    }

    public void CreateSpace(int ID)
    {
        // On a missing space record or config the method returns early, leaving _gameSpace and the
        // managers unset, so later setup calls and IsLoaded would find them null.
        _spaceInfo = ViSealedDB<SpaceStruct>.GetData(ID, false);

        if(null == _spaceInfo)
            return;

        _spaceReward = (SpaceRewardStruct) _spaceInfo.RewardConfig;
        _spaceConfig = _spaceInfo.Config.PData;
        if (null == _spaceConfig)
            return;

        // The GameSpace is sized from the area in the config's own units; the map loaders below
        // scale the same values by 1000.
        _gameSpace = new GameSpace(
            Config.Area.MinX, Config.Area.MinY,
            Config.Area.WidthX, Config.Area.WidthY,
            10);

        // The group NPC manager receives the GameSpace, so the space must be built first.
        _groupNpcManager = new GroupNPCManager(_gameSpace);
        _normalNpcManager = new NormalNPCManager();
        _npcBirthControllorMgr = new NPCBirthControllorManager();
        _gameStatics = new GameStatics();
        _robotManager = new RobotManager();
        SpellHandleManager.Start();
    }

    public void CreateNavMap(byte[] data)
    {
        if (null != Config && null != data)
        {
            // The bounds rect uses the area values times 1000, e.g. MinX 5 becomes 5000, while
            // LoadMap receives the unscaled widths.
            ViRect rect = new ViRect(
               Config.Area.MinX * 1000, Config.Area.MinY * 1000, 
               Config.Area.WidthX * 1000, Config.Area.WidthY * 1000);
            Navigator.LoadMap(data, Config.Area.WidthX, Config.Area.WidthY, rect);
        }
    }

    public void CreateShelterMap(byte[] data)
    {
        if (null != Config && null != data)
        {
             // Same bounds as the navigation map, applied to the shelter map.
             ViRect rect = new ViRect(
               Config.Area.MinX * 1000, Config.Area.MinY * 1000,
               Config.Area.WidthX * 1000, Config.Area.WidthY * 1000);
             Shelter.LoadMap(data, Config.Area.WidthX, Config.Area.WidthY, rect);
        }
    }

    /// <summary>
    /// Creates one hero per player, with factions and players numbered from 1. Each created hero
    /// raises _heroCount; its load callback later raises _heroLoadedCount.
    /// </summary>
    public void CreateHeros()
    {
        if (null == _gameInitData)
            return;
        int factionIndex = 1;
        int playerIndex = 1;

        int r = 0;
        ViInt3 pos = new ViInt3();

        foreach (var factionData in _gameInitData.FactionDatas)
        {
            playerIndex = 1;
            foreach (var playerData in factionData.PlayerDatas)
            {
                // When no position is found the player is skipped without advancing playerIndex,
                // so the next player in the faction takes the same index.
                if (!GetPlayerPosition(factionIndex, playerIndex,
                    ref pos, ref r))
                    continue;

                var ctrol = EntityManage.Instance.CreateEntity(
                        0,
                        pos,
                        r,
                        playerData.EntityID,
                        factionIndex,
                        false,
                        OnCreateHeroLoaded);

                if (null == ctrol)
                    continue;

                ResourcePreLoading.HeroPreLoading(playerData.EntityID);

                // Players whose AI value is 1 are handed to the robot manager.
                if (playerData.AI == 1)
                    CurrentSpace.RobotManager.AddRobot(ctrol.LogicEntity);

                // IDs run on per faction, e.g. faction 2, MemberCount 5, player 3 gives (2-1)*5+3
                // = 8.
                int playerID = (factionIndex - 1) * _gameInitData.MemberCount + playerIndex;
                EntityManage.Instance.AddHero(playerID, ctrol);
                playerIndex++;
                _heroCount++;
            }
            factionIndex++;
        }
    }

    private void OnCreateHeroLoaded()
    {
        _heroLoadedCount++;
    }

    public void CreateGroupNpcs()
    {
        // ---- creater group npc birth positions ---- //
        int count = ViSealedDB<NPCBirthPositionStruct>.Array.Count;
        for (int i = 0; i < count; ++i)
        {
            var struc = ViSealedDB<NPCBirthPositionStruct>.Array[i];
            if (struc.ID == 0)
                continue;
            if (struc.Space.Value != Info.ID)
                continue;
            _groupNpcManager.AddBirthPosition(struc);
        }
        _groupNpcManager.Create();
    }

    public void CreateNpcController()
    {
        // Same filtering as the NPC birth positions: records with ID 0 or another space are
        // skipped.
        int count = ViSealedDB<NPCBirthControllorStruct>.Array.Count;
        for (int i = 0; i < count; i++)
        {
            var struc = ViSealedDB<NPCBirthControllorStruct>.Array[i];
            if (struc.ID == 0)
                continue;

            if (struc.Space.Value != Info.ID)
                continue;

            _npcBirthControllorMgr.Add(struc);
        }
        _npcBirthControllorMgr.Create();
    }

    public void CreateNormalNpcs()
    {
        // ---- creater normal npc birth positions ---- //
        int count = ViSealedDB<NPCBirthPositionStruct>.Array.Count;
        for (int i = 0; i < count; ++i)
        {
            var struc = ViSealedDB<NPCBirthPositionStruct>.Array[i];
            if (struc.ID == 0)
                continue;
            if (struc.Space.Value != Info.ID)
                continue;
            _normalNpcManager.AddBirthPosition(struc);
        }
        _normalNpcManager.Create();
    }

    public void InitLogicTimer()
    {
        // Starts the shared logic timer with a 3000 delta passed twice and a frequency of 1.
        uint deltaTime = 3000;
        uint frequency = 1;
        LogicTimer.Instance.Start(0, 0, frequency, deltaTime, deltaTime);
    }   
}
