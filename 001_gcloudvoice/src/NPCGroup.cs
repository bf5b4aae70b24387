/*
 * Spawns and supervises one AI group of monsters. Add collects placements and takes the leash
 * centre and radius from the placement marked as Center. Create spawns an entity for each
 * placement that has entity data, with a matching death-listener node. Active adds the entities to
 * the world and registers those listeners, and for a non-zero group it starts a detector over a
 * round area that sends members who leave it home. When every member of a non-zero group has died,
 * a timer revives them all; the entity and node lists are index-aligned, so entity i always pairs
 * with node i.
 */
using System.Collections.Generic;

public class NPCGroup : ViDeletableInterface
{
    private int _groupID;
    private int _loadEntityCount;
    private int _deathEntityCount;
    private EventNode _vanishEventNode;
    /// <summary>
    /// Default leash radius; Add only ever raises it, never lowers it below this.
    /// </summary>
    private int _radius = 1000;
    private ViInt3 _pos = new ViInt3();
    private ViTimeNode1 _reviveNode = new ViTimeNode1();
    private FreeDetector _detector = new FreeDetector();
    private List<EventNode> _nodeList = new List<EventNode>();
    private List<NPCBirthPositionStruct> _infoList = new List<NPCBirthPositionStruct>();
    private List<EntityControllor> _entityList = new List<EntityControllor>();

    public NPCGroup(int groupID)
    {
        _groupID = groupID;
    }
    public int GroupID
    {
        get { return _groupID; }
        set { _groupID = value; }
    }
    public bool IsLoaded
    {
        // Compares load callbacks with spawned entities, so it is also true before Create, when
        // both are zero.
        get { return _entityList.Count == _loadEntityCount; }
    }

    public void Destroy()
    {
        _reviveNode.Detach();
        _reviveNode = null;
        ViDeleter.Destroy(_detector);
        ViDeleter.Destroy(_vanishEventNode);
        _infoList.Clear();
        _entityList.Clear();
        foreach (EventNode node in _nodeList)
        {
            node.Destroy();
        }
        _nodeList.Clear();
    }

    public void Create()
    {
        for (int i = 0; i < _infoList.Count; i++)
        {
            NPCBirthPositionStruct info = _infoList[i];
            EntityStruct property = info.Entity.PData;
            if (property == null)
            {
                continue;
            }
            // Yaw is wrapped as a ViFactor over 1000 and converted to whole degrees for the spawn
            // facing.
            ViFactor factor = new ViFactor((long)info.Geographic.Yaw, 1000L);
            int angle = ViMath2D.Rad2Deg(ref factor);
            // Geographic Y and Z are swapped into the ViInt3 order, the same swap Add applies to
            // the leash centre.
            ViInt3 pos = new ViInt3(info.Geographic.X, info.Geographic.Z, info.Geographic.Y);
            ViSpace gameSpace = SpaceControllor.CurrentSpace.GameSpace;
            EntityControllor entity = EntityManage.Instance.CreateEntity((int)info.Type,
                gameSpace, pos, angle, property, info.Faction.Value, OnEntityLoaded);
            entity.LogicEntity.SetSpaceLoot(info.SpaceLoot.PData);
            entity.LogicEntity.SetAutoAtkActive((int)info.PassiveAtk == 0);
            if (entity != null)//创建 监听死亡
            {
                // The node is appended in step with the entity so the two lists keep matching
                // indexes.
                _nodeList.Add(EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDeathEventCallback)));
                _entityList.Add(entity);
              
                
            }
        }
    }
    public void Clear()
    {
        _infoList.Clear();
    }
    public void Active() 
    {
        // Group 0 gets no leash detector, and OnDeathEventCallback also skips it, so it never
        // revives.
        if (this._groupID != 0)
        {
            // The circle uses _pos.x and _pos.z, which Add filled from Geographic X and Y.
            ViAreaInterface area = new ViRoundArea(_pos.x, _pos.z, _radius, 0);
            ViSpace gameSpace = SpaceControllor.CurrentSpace.GameSpace;
            _vanishEventNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnVanishEventCallback));
            _detector.Init(gameSpace, area);
            _detector.SetFaction(0); 
            _detector.SetViewMask(ViewMask.Block);
            // The detector is driven by the logic timer with a 500 interval and raises Vanish for
            // units leaving the area.
            _detector.Start(LogicTimer.Instance.Timer, 500);
            _detector.EventHandler.Register((int)TriggerEventType.Vanish,_vanishEventNode);
          
        }
        for (int i = 0; i < _entityList.Count; i++)
        {
            EntityControllor entity = _entityList[i];
            EntityManage.Instance.AddEntity(entity);
            entity.SetActive(true);
            // Node i is registered for the death event of entity i.
            entity.LogicEntity.EventHandler.Register((int)EventType.Dear, _nodeList[i]);
        }
    }
    private void OnVanishEventCallback(EventParam ep) 
    {
        ViRefList2<ViObserverNode> vanishEntities = _detector.VanishEntities;
        // The cursor moves on before GoHome is called, so each vanished unit is handled once.
        vanishEntities.BeginIterator();
        while (!vanishEntities.IsEnd())
        {
            GameUnit entity = vanishEntities.CurrentNode.Data.Entity as GameUnit;
            vanishEntities.Next();
            // Only this group's members go home, matched by logic entity ID; any other unit
            // leaving the area is ignored.
            if (Contains(entity))
            {
                entity.GoHome();
            }
        }
    }
    private bool Contains(GameUnit entity) 
    {
        for (int i = 0; i < _entityList.Count; i++)
        {
            if (_entityList[i].LogicEntity.ID == entity.ID)
            {
                return true;
            }
        }
        return false;
    }
    private void OnDeathEventCallback(EventParam ep)
    {
        if (this._groupID == 0)
        {
            return;
        }
        _deathEntityCount++;
        // The group revives only as a whole: with three members, the third death starts the 10000
        // timer.
        if (_deathEntityCount == _nodeList.Count)
        {
            LogicTimer.Instance.SetTime(_reviveNode, 10000, OnRevive);
        }
    }
    private void OnRevive(ViTimeNodeInterface node) 
    {
        // Reset first so that the next wipe is again counted from zero.
        _deathEntityCount = 0;
        for (int i = 0; i < _entityList.Count; i++)
        {
            EntityControllor entity = _entityList[i];
            entity.OnRevive();
            // Listeners are registered again after revival, matching the registration done in
            // Active.
            entity.LogicEntity.EventHandler.Register((int)EventType.Dear, _nodeList[i]);
        }
    }
    public void Add(NPCBirthPositionStruct info)
    {
        _infoList.Add(info);
        if (info.Center.Value != 0)
        {
            // For example, a Radius of 600 yields 1000, while 2500 keeps 2500.
            this._radius = ViMathDefine.Max(info.Radius, 1000);
            _pos.x = info.Geographic.X;
            _pos.y = info.Geographic.Z;
            _pos.z = info.Geographic.Y;
        }
    }
    private void OnEntityLoaded()
    {
        _loadEntityCount++;
    }
}
