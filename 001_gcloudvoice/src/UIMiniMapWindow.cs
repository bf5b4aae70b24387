/*
 * Draws the minimap and its side panels from the entity manager's heroes, soldiers, towers and
 * bases. It keeps one marker or panel per entity ID in dictionaries; each is created the first
 * time that entity is seen and reused on every later update. The Update methods are meant to be
 * called repeatedly. Each one scales world X/Z into widget space and hides what is dead or not
 * viewed by the player's faction. Friendly heroes go into a team strip, and dead enemies into an
 * enemy strip fed from a reuse queue. Sign pings are queued and played one at a time, and the hero
 * marker's finish callback starts the next one.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIMiniMapWindow : UIBaseWindow
{
    public UIWidget MapWidget;
    public GameObject HeroPointTemplate;
    public GameObject SoldierTemplate;
    public GameObject BuildingTemplate;
    public GameObject TeamStateTemplate;
    public GameObject EnemyStateTemplate;
    public Transform TeamRoot;
    public Transform EnemyRoot;
    public Transform PosRoot;
    public Transform BuildingRoot;
    public OverWatchScript WatchScript;
    public BaseWatchScript GreyEffector;
    public GameObject BleedEffector;
    public KillDataScript KillData;
    /// <summary>
    /// Extra widget-space padding added to the map width (X) and height (Y) when UpdateSoldierPos
    /// scales world positions.
    /// </summary>
    public float X = 50;
    public float Y = 50;

    //英雄列表。
    private Dictionary<int, HeroSignPointItem> _dicHeroPos = new Dictionary<int, HeroSignPointItem>();
    //队友镜头。
    private Dictionary<int, MapTeamScript> _dicTeamState = new Dictionary<int, MapTeamScript>();
    //敌人镜头。
    private Dictionary<int, MapEnemyScript> _dicEnemyState = new Dictionary<int, MapEnemyScript>();
    //小兵列表。
    private Dictionary<int, Transform> _dicSoldier = new Dictionary<int, Transform>();
    //建筑列表。
    private Dictionary<int, UISprite> _dicBuilding = new Dictionary<int, UISprite>();
    //敌人缓冲池。
    private Queue<MapEnemyScript> _mapEnemyArray = new Queue<MapEnemyScript>();

    /// <summary>
    /// True while a hero marker is playing a sign. Only OnSignTweenFinishMsg clears it, and that
    /// method then starts the next queued sign.
    /// </summary>
    private bool _isSignPlaying;
    private Queue<UISignDataStruct> _queueSignData = new Queue<UISignDataStruct>();

    //标记红圈
    private List<ResourceRequest<GameObject>> _txResourceList = new List<ResourceRequest<GameObject>>();

    /// <summary>
    /// Requests the three effect prefabs numbered 01 to 03 and keeps them, because every hero
    /// marker's PlaySign receives this list. Both effect overlays start hidden.
    /// </summary>
    public override void Initialize()
    {
        WatchScript.Initialize();
        GreyEffector.Initialize();

        UIHelp.UpdateObjectVisible(GreyEffector.gameObject, false);
        UIHelp.UpdateObjectVisible(BleedEffector, false);

        for (int i = 1; i < 4; i++)
        {
            var req = new ResourceRequest<GameObject>();
            req.Start("resources/effect/ui_fx/prefabs", "faxinghao_0" + i, false, null, UnityAssisstant.GROUP_RES);
            _txResourceList.Add(req);
        }

        base.Initialize();
    }

    #region Unity MonoBehavior

    public void ShowKillTip(ref UIKillDataStruct data)
    {
        KillData.AddData(ref data);
    }

    public void SetTargetHeroName(string name)
    {

    }

    public void SetBleedEffect(bool b)
    {
        UIHelp.UpdateObjectVisible(BleedEffector, b);
    }

    /// <summary>
    /// The grey overlay and the watch script's death flag are set together, so one call covers both
    /// death and revive.
    /// </summary>
    public void SetDeadEffect(bool b)
    {
        UIHelp.UpdateObjectVisible(GreyEffector.gameObject, b);
        WatchScript.IsDeath = b;
    }

    /// <summary>
    /// UpdateHeroPos wires this in as each hero marker's OnSignFinishCallback. The Count check
    /// matters because PlaySignTween dequeues without checking for an empty queue.
    /// </summary>
    public void OnSignTweenFinishMsg()
    {
        _isSignPlaying = false;

        if (_queueSignData.Count != 0)
        {
            PlaySignTween();
        }
    }

    /// <summary>
    /// The sign is queued before PlaySignTween runs, so there is always something to dequeue. If
    /// another sign is playing, the call returns at once and this sign waits its turn.
    /// </summary>
    public void ShowSign(ref UISignDataStruct data)
    {
        _queueSignData.Enqueue(data);
        PlaySignTween();
    }

    //播放动效。
    void PlaySignTween()
    {
        if (_isSignPlaying) return;

        var data = _queueSignData.Dequeue();

        // Only sign type 0, a hero ping, is handled; other types are dequeued and dropped, and the
        // next queued ping is tried.
        switch (data.SignType)
        {
            case 0:

                //找到对应的英雄。
                foreach (var build in _dicHeroPos)
                {
                    // If no marker has the sign's entity, _isSignPlaying stays false, so the check
                    // below moves on to the next queued sign.
                    if (build.Value.EntityID == data.EntityID)
                    {
                        _isSignPlaying = true;
                        build.Value.PlaySign(data, _txResourceList);
                        break;
                    }
                }
                break;
        }

        // The recursion drains signs that could not be played, until one starts or the queue is
        // empty.
        if (!_isSignPlaying && _queueSignData.Count != 0)
        {
            PlaySignTween();
        }
    }
    #endregion

    #region UpdateDisplay

    /// <summary>
    /// Every hero's map marker is refreshed on each call. Friendly heroes then go to the team strip
    /// and all others to the enemy strip.
    /// </summary>
    public void UpdateHero(GameUnit player)
    {
        foreach (var kv in EntityManage.Instance.Heros)
        {
            var heroControllor = kv.Value.LogicEntity;
            var isFriend = player.IsFriend(heroControllor);
            UpdateHeroPos(player, kv.Key, heroControllor, isFriend);

            if (isFriend)
                UpdateTeamState(kv.Key, heroControllor);
            else
                UpdateEnemyState(kv.Key, heroControllor);
        }
    }

    void UpdateHeroPos(GameUnit player, int key, GameUnit entity, bool isFriend)
    {
        // The first call for a key only creates the marker; its visibility and position are set
        // from the next call on.
        if (_dicHeroPos.ContainsKey(key))
        {
            if (IsHeroViewed(entity, player))
            {
                UIHelp.UpdateObjectVisible(_dicHeroPos[key].gameObject, true);
                _dicHeroPos[key].UpdateHeroSign(entity, MapWidget);
            }
            else
            {
                UIHelp.UpdateObjectVisible(_dicHeroPos[key].gameObject, false);
            }
        }
        else
        {
            var hero = UnityAssisstant.InstantiateAsChild(HeroPointTemplate, PosRoot);
            var isSelf = player.IsSelf(entity);
            var script = hero.GetComponent<HeroSignPointItem>();
            // Routes the marker's sign-finished event back to this window so the sign queue can
            // advance.
            script.OnSignFinishCallback = OnSignTweenFinishMsg;
            script.Init(entity, isSelf, isFriend);
            _dicHeroPos.Add(key, script);
        }
    }

    /// <summary>
    /// Returns true only when the first unit is alive and viewed by the second unit's faction.
    /// UpdateHeroPos passes the hero first and the player second.
    /// </summary>
    private bool IsHeroViewed(GameUnit heroControllor, GameUnit entity)
    {
        if (heroControllor.IsDead())
        {
            return false;
        }

        if (!heroControllor.IsViewed(entity.Faction))
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// Null entries are skipped; UpdateBases below follows the same path for bases.
    /// </summary>
    public void UpdateBuildings()
    {
        var builds = EntityManage.Instance.Buildings;
        for (int i = 0; i < builds.Count; i++)
        {
            if (builds[i] != null)
                UpdateBuildingHp(builds[i]);
        }
    }

    public void UpdateBases()
    {
        var builds = EntityManage.Instance.Bases;

        for (int i = 0; i < builds.Count; i++)
        {
            if (builds[i] != null)
                UpdateBuildingHp(builds[i]);
        }
    }


    /// <summary>
    /// A building seen for the first time only gets a marker, and its fill is set on the next call.
    /// A dead building's marker is hidden but stays in the dictionary, so it is not created again.
    /// </summary>
    void UpdateBuildingHp(EntityControllor building)
    {
        if (_dicBuilding.ContainsKey(building.EntityID))
        {
            if (building.LogicEntity.IsDead())
            {
                UIHelp.UpdateObjectVisible(_dicBuilding[building.EntityID].gameObject, false);
            }
            else
            {
                // Fill is the HP fraction as a float; for example, HP 300 of MaxHP 1200 gives
                // 0.25.
                _dicBuilding[building.EntityID].fillAmount = building.LogicEntity.Property.HP / (building.LogicEntity.Property.MaxHP * 1.0f);
            }
        }
        else
        {
            _dicBuilding[building.EntityID] = CreateBuilding(building);
        }
    }

    /// <summary>
    /// Picks the sprite pair by base versus tower and by friend versus foe of the player's faction.
    /// The returned front sprite is the one UpdateBuildingHp fills, while the BG child stays as
    /// drawn. The building's position is set only here.
    /// </summary>
    private UISprite CreateBuilding(EntityControllor building)
    {
        var obj = UnityAssisstant.InstantiateAsChild(BuildingTemplate, BuildingRoot);
        var player = PlayerController.Instance.Player;
        var fonScript = obj.GetComponent<UISprite>();
        var bgScript = obj.transform.FindChild("BG").GetComponent<UISprite>();
        var isFriend = building.LogicEntity.IsFriend(player.Faction);

        if (building.LogicEntity.IsBase())
        {
            if (isFriend)
            {
                fonScript.spriteName = "map_base_blue_2";
                bgScript.spriteName = "map_base_blue_1";
            }
            else
            {
                fonScript.spriteName = "map_base_red_2";
                bgScript.spriteName = "map_base_red_1";
            }
        }
        else
        {
            if (isFriend)
            {
                fonScript.spriteName = "map_tower_blue_2";
                bgScript.spriteName = "map_tower_blue_1";
            }
            else
            {
                fonScript.spriteName = "map_tower_red_2";
                bgScript.spriteName = "map_tower_red_1";
            }
        }

        fonScript.MakePixelPerfect();
        bgScript.MakePixelPerfect();

        UpdateSoldierPos(obj.transform, building.VisualPosProvider.Value);

        return fonScript;
    }


    public void UpdateSoldier(GameUnit player)
    {
        foreach (var kv in EntityManage.Instance.Soldiers)
        {
            if (kv.Value == null)
                continue;

            SetSoldierPos(kv.Value, player);
        }
    }

    private void SetSoldierPos(EntityControllor soldier, GameUnit playerControllor)
    {
        // A soldier is shown only when the player's faction views it and it is alive. A new marker
        // is positioned at once, but its visibility is left as instantiated.
        var isviewd = soldier.IsViewed(playerControllor.Faction);
        var iid = soldier.EntityID;

        if (_dicSoldier.ContainsKey(iid))
        {
            //在视野范围内部显示。
            if (isviewd && !soldier.LogicEntity.IsDead())
            {
                UIHelp.UpdateObjectVisible(_dicSoldier[iid].gameObject, true);
                UpdateSoldierPos(_dicSoldier[iid], soldier.VisualPosProvider.Value);
            }
            else
            {
                UIHelp.UpdateObjectVisible(_dicSoldier[iid].gameObject, false);
            }
        }
        else
        {
            var solObj = UnityAssisstant.InstantiateAsChild(SoldierTemplate, PosRoot);

            // The sprite depends on whether the soldier is friendly to the player.
            var isFriend = playerControllor.IsFriend(soldier.LogicEntity);

            var script = solObj.GetComponent<UISprite>();
            if (isFriend)
            {
                script.spriteName = "map_soldier_2";
            }
            else
            {
                script.spriteName = "map_soldier_1";
            }

            _dicSoldier[iid] = solObj.transform;
            UpdateSoldierPos(_dicSoldier[iid], soldier.VisualPosProvider.Value);
        }
    }

    private void UpdateSoldierPos(Transform objPos, ViVector3 soldierPos)
    {
        // World X and Z are scaled by the area size into widget size plus padding. For example, x
        // 100 in an area 200 wide, with a 200-wide widget and X of 50, gives 100 / 200 * 250 =
        // 125. World Z becomes the marker's y.
        var xPos = (soldierPos.x) / (SpaceControllor.CurrentSpace.Config.Area.WidthX) * (MapWidget.localSize.x + X);
        var yPos = (soldierPos.z) / (SpaceControllor.CurrentSpace.Config.Area.WidthY) * (MapWidget.localSize.y + Y);

        objPos.localPosition = new Vector3(xPos, yPos);
    }

    #endregion

    #region TeamState

    /// <summary>
    /// Each friendly hero gets one slot, placed 94 units right of the last slot when created. Init
    /// and UpdateHero run on every update, not only at creation.
    /// </summary>
    private void UpdateTeamState(int key, GameUnit entity)
    {
        //没有数据。
        if (entity == null)
            return;

        MapTeamScript script = null;
        //英雄镜头。
        if (_dicTeamState.ContainsKey(key))
        {
            script = _dicTeamState[key];
        }
        else
        {
            var obj = UnityAssisstant.InstantiateAsChild(TeamStateTemplate, TeamRoot);
            script = obj.GetComponent<MapTeamScript>();

            script.transform.localPosition = new Vector3(94 * _dicTeamState.Count, 0);
            _dicTeamState[key] = script;
        }
        var isSelf = PlayerController.Instance.Player.IsSelf(entity);
        script.Init(entity, isSelf);
        script.UpdateHero(entity);
    }
    #endregion

    #region EnemyState

    /// <summary>
    /// A dead enemy gets a countdown panel once, at death. The panel is taken back when that hero
    /// is alive again.
    /// </summary>
    private void UpdateEnemyState(int key, GameUnit heroControllor)
    {
        if (heroControllor.IsDead())
        {
            if (_dicEnemyState.ContainsKey(key))
            {
                return;
            }
            else
            {
                MapEnemyScript script = null;

                // A panel returned by a revived enemy is reused before a new one is instantiated.
                if (_mapEnemyArray.Count > 0)
                {
                    script = _mapEnemyArray.Dequeue();
                }
                if (script == null)
                {
                    var obj = UnityAssisstant.InstantiateAsChild(EnemyStateTemplate, EnemyRoot);
                    script = obj.GetComponent<MapEnemyScript>();
                }

                UIHelp.UpdateObjectVisible(script.gameObject, true);
                script.Init(heroControllor, false);
                script.transform.localPosition = new Vector3(94 * _dicEnemyState.Count, 0);
                script.SetDeadState(heroControllor.Property.ReviveTime / 1000);
                //添加到显示列表里面。
                _dicEnemyState[key] = script;
            }
        }
        else
        {
            if (_dicEnemyState.ContainsKey(key))
            {
                var obj = _dicEnemyState[key];

                UIHelp.UpdateObjectVisible(obj.gameObject, false);
                // The panel is hidden and queued for reuse rather than destroyed.
                _mapEnemyArray.Enqueue(obj);

                _dicEnemyState.Remove(key);

                // Remaining panels are packed left in enumeration order. For example, with panels
                // at 0, 94 and 188, removing one leaves two at 0 and 94.
                var index = 0;
                foreach (var channel in _dicEnemyState)
                {
                    channel.Value.transform.localPosition = new Vector3(94 * index, 0);
                    index++;
                }
            }
        }
    }

    #endregion

    #region Refresh

    /// <summary>
    /// Forgets every marker, panel, pooled panel, queued sign and effect request. Later updates
    /// then create new markers for each entity, and only Initialize requests the effects again.
    /// </summary>
    public void Clear()
    {
        _mapEnemyArray.Clear();
        _dicHeroPos.Clear();
        _dicTeamState.Clear();
        _dicEnemyState.Clear();
        _dicSoldier.Clear();
        _dicBuilding.Clear();
        _queueSignData.Clear();
        _txResourceList.Clear();
    }
    #endregion
}
