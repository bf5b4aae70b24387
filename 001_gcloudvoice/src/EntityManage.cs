/*
 * Keeps one shared registry of the game's entity controllers and builds new ones. A create call
 * looks up the static entity data and picks the logic and visual classes from the unit type. It
 * then gives the controller a fresh running id, sets its type and faction, registers it and, by
 * default, activates it. Registered controllers sit in a linked list that the per-frame logic and
 * visual updates walk, plus an id dictionary and side collections for buildings, bases, soldiers,
 * and heroes by index and by faction. Destroy tears every controller down and empties all
 * collections.
 */
using System.Collections.Generic;

public class EntityManage : ViDeletableInterface
{
    /// <summary>
    /// Last id handed out; Destroy resets it to 0, so the next id is 1 again.
    /// </summary>
    int _entityID = 0;
    EntityControllor _player;

    /// <summary>
    /// Holds each registered controller's AttachNode and sets the order for the activation and
    /// update loops.
    /// </summary>
    ViRefList2<EntityControllor>
        _entityList = new ViRefList2<EntityControllor>();

    /// <summary>
    /// Lookup by running entity id; GetEntity and DelEntity work only through this dictionary.
    /// </summary>
    Dictionary<int, EntityControllor>
        _entityDict = new Dictionary<int, EntityControllor>();
    Dictionary<int, EntityControllor> 
        _soldierDict = new Dictionary<int, EntityControllor>();
    /// <summary>
    /// Heroes keyed by the index passed to AddHero, not by entity id.
    /// </summary>
    Dictionary<int, EntityControllor> 
        _heroDict = new Dictionary<int, EntityControllor>();
    /// <summary>
    /// Hero controllers grouped by the faction their logic entity had when AddHero ran;
    /// GetTeammates hands out these lists directly.
    /// </summary>
    Dictionary<int, List<EntityControllor>>
        _factionHeros = new Dictionary<int, List<EntityControllor>>();

    List<EntityControllor>
        _buildingList = new List<EntityControllor>();
    List<EntityControllor>
        _baseList = new List<EntityControllor>();

    public EntityManage()
    {
    
    }

    #region getter

    /// <summary>
    /// Created when the type is first initialized and shared through Instance.
    /// </summary>
    static EntityManage _instance = new EntityManage();
    public static EntityManage Instance
    {
        get { return _instance; }
    }

    public ViRefList2<EntityControllor> EntityList
    {
        get { return _entityList; }
    }

    public Dictionary<int, EntityControllor> Heros
    {
        get { return _heroDict; }
    }

    public EntityControllor Player
    {
        get { return _player; }
        set { _player = value; }
    }

    public List<EntityControllor> Buildings
    {
        get { return _buildingList; }
    }

    public List<EntityControllor> Bases
    {
        get { return _baseList; }
    }

    public Dictionary<int, EntityControllor> Soldiers
    {
        get { return _soldierDict; }
    }

    public Dictionary<int, EntityControllor> AllEntity
    {
        get { return _entityDict; }
    }

    #endregion

    /// <summary>
    /// True only when both a player controller and the entity exist and the player's logic entity
    /// has the same ID.
    /// </summary>
    public bool IsControlPlayer(GameUnit entity)
    {
        if (Player != null 
            && entity != null)
        {
            GameUnit player = Player.LogicEntity;
            return player.ID == entity.ID;
        }
        return false;
    }

    /// <summary>
    /// Pre-increments, so the first id after start or Destroy is 1, then 2, and so on.
    /// </summary>
    public int MakeEntityID()
    {
        return ++_entityID;
    }

    /// <summary>
    /// Maps a UnitNature value to logic and visual classes: bases and buildings get VisualBuilding,
    /// heroes get VisualHero, and the other cases get VisualSpaceEntity, with SPRING built as a
    /// Boss. A type with no case returns null.
    /// </summary>
    private EntityControllor CreateEntity(
        int Type, 
        ViSpace space, 
        ViInt3 pos, 
        int yaw, 
        EntityStruct info,
		ViCallback.Callback0 callback
    )
    {
        EntityControllor controllor = null;

        switch ((UnitNature)Type)
        {
            case UnitNature.BASE:
                controllor = CreateEntity<Base, VisualBuilding>(space, pos, yaw, info, callback);
                break;
            case UnitNature.BOSS:
                controllor = CreateEntity<Boss, VisualSpaceEntity>(space, pos, yaw, info, callback);
                break;
            case UnitNature.BUILDING:
                controllor = CreateEntity<Building, VisualBuilding>(space, pos, yaw, info, callback);
                break;
            case UnitNature.HERO:
                controllor = CreateEntity<Hero, VisualHero>(space, pos, yaw, info, callback);
                break;
            case UnitNature.MONSTER:
                controllor = CreateEntity<Monster, VisualSpaceEntity>(space, pos, yaw, info, callback);
                break;
            case UnitNature.SOLDIER:
                controllor = CreateEntity<Soldier, VisualSpaceEntity>(space, pos, yaw, info, callback);
                break;
            case UnitNature.GHOST:
                controllor = CreateEntity<Ghost, VisualSpaceEntity>(space, pos, yaw, info, callback);
                break;
            case UnitNature.SUMONEE:
                controllor = CreateEntity<Sumonee, VisualSpaceEntity>(space, pos, yaw, info, callback);
                break;
            case UnitNature.SPRING:
                controllor = CreateEntity<Boss, VisualSpaceEntity>(space, pos, yaw, info, callback);
                break;
        }

        return controllor;
    }

    /// <summary>
    /// Builds a controller without registering it, then records the numeric type and faction on it;
    /// a null result from an unknown type is passed straight through.
    /// </summary>
    public EntityControllor CreateEntity(
        int Type, 
        ViSpace space, 
        ViInt3 pos, 
        int yaw, 
        EntityStruct info,
        int faction,
        ViCallback.Callback0 callback
    )
    {
        EntityControllor controllor = CreateEntity(
            Type, space, pos, yaw, info, callback);
        if (controllor != null)
        {
            controllor.SetType(Type);
            controllor.SetFaction(faction);
        }
        return controllor;
    }

    /// <summary>
    /// Takes a controller from ControllorManager, gives it the next running id, and lets it build
    /// both the logic and visual entities, passing the callback along.
    /// </summary>
    private EntityControllor CreateEntity<TLogicEntity, TVisualEntity>(
        ViSpace space, 
        ViInt3 pos, 
        int yaw, 
        EntityStruct info,
		ViCallback.Callback0 callback
    )
        where TLogicEntity : GameUnit, new()
        where TVisualEntity : VisualSpaceEntity, new()
    {
        EntityControllor controllor
            = ControllorManager.Instance.CreateEntityControllor();

        int entityID = MakeEntityID();
        controllor.CreateEntity<TLogicEntity, TVisualEntity>(entityID, space, pos, yaw, info, callback);

        return controllor;
    }

    /// <summary>
    /// Same as the overload above, then sets the faction on the controller.
    /// </summary>
    private EntityControllor CreateEntity<TLogicEntity, TVisualEntity>(
        ViSpace space, 
        ViInt3 pos, 
        int yaw, 
        EntityStruct info,
        int faction,
        ViCallback.Callback0 callback
    )
        where TLogicEntity : GameUnit, new()
        where TVisualEntity : VisualSpaceEntity, new()
    {
        EntityControllor controllor = CreateEntity<TLogicEntity, TVisualEntity>(space, pos, yaw, info, callback);
        controllor.SetFaction(faction);

        return controllor;
    }

    /// <summary>
    /// Controllers are destroyed while the id dictionary still holds them; only then are the
    /// collections cleared, and the linked list goes to ViDeleter last.
    /// </summary>
    public void Destroy()
    {
        _entityID = 0;
        _player = null;

        foreach (var pair in _entityDict)
        {
            EntityControllor controller = pair.Value;
            controller.Destroy();
        }

        _baseList.Clear();
        _buildingList.Clear();
        _soldierDict.Clear();
        _factionHeros.Clear();
        _heroDict.Clear();
        _entityDict.Clear();

        ViDeleter.Destroy(_entityList);
    }

    /// <summary>
    /// Returns the logic entity for a running id, or null when the id is not registered.
    /// </summary>
    public GameUnit GetEntity(int entityID)
    {
        EntityControllor entityControllor = null;
        if (Instance.GetEntity(entityID, out entityControllor))
        {
            return entityControllor.LogicEntity;
        }
        return null;
    }

    public bool GetEntity(int entityID, out EntityControllor entityControllor)
    {
        return _entityDict.TryGetValue(entityID, out entityControllor);
    }

    /// <summary>
    /// Looks up by hero index and returns null when no hero was added under it.
    /// </summary>
    public GameUnit GetHero(int index)
    {
        EntityControllor controller = null;
        if (!GetHero(index, out controller))
        {
            return null;
        }

        return controller.LogicEntity;
    }

    public bool GetHero(int index, out EntityControllor entityControllor)
    {
        return _heroDict.TryGetValue(index, out entityControllor);
    }

    /// <summary>
    /// Null controllers are ignored and the first controller added under an index wins. Only a
    /// newly added hero joins its faction's teammate list, using the faction it has at this moment.
    /// </summary>
    public void AddHero(int index, EntityControllor entityControllor)
    {
        if (entityControllor == null)
        {
            return;
        }

        if (!_heroDict.ContainsKey(index))
        {
            _heroDict[index] = entityControllor;
            AddFactionHero(entityControllor.LogicEntity.Faction, entityControllor);
        }
    }

    /// <summary>
    /// Creates the faction's list the first time a hero of that faction arrives.
    /// </summary>
    private void AddFactionHero(int faction, EntityControllor entityController)
    {
        if (_factionHeros.ContainsKey(faction))
        {
            _factionHeros[faction].Add(entityController);
        }
        else
        {
            List<EntityControllor> temHeros = new List<EntityControllor>();
            temHeros.Add(entityController);
            _factionHeros.Add(faction, temHeros);
        }
    }

    /// <summary>
    /// Returns the shared list itself, so changes made by the caller affect the registry; returns
    /// null when the faction has no heroes. The entity must not be null.
    /// </summary>
    public List<EntityControllor> GetTeammates(GameUnit entity)
    {
        if (_factionHeros.ContainsKey(entity.Faction))
        {
            return _factionHeros[entity.Faction];
        }
        return null;
    }

    public List<EntityControllor> GetTeammates(int fation)
    {
        if (_factionHeros.ContainsKey(fation))
        {
            return _factionHeros[fation];
        }
        return null;
    }

    /// <summary>
    /// Existing ids keep their dictionary entry. The update list and the building and base lists
    /// are appended on every call, even for an id already present. Soldiers are keyed by id and
    /// added once.
    /// </summary>
    public void AddEntity(EntityControllor entityControllor)
    {
        if (entityControllor == null)
        {
            return;
        }

        int entityID = entityControllor.EntityID;

        if (!_entityDict.ContainsKey(entityID))
        {
            _entityDict[entityID] = entityControllor;
        }

        _entityList.PushBack(entityControllor.AttachNode);

        if (entityControllor.LogicEntity.IsBuilding())
        {
            _buildingList.Add(entityControllor);
        }

        if (entityControllor.LogicEntity.IsBase())
        {
            _baseList.Add(entityControllor);
        }

        if (entityControllor.LogicEntity.IsSoldier()
            && !_soldierDict.ContainsKey(entityID))
        {
            _soldierDict[entityID] = entityControllor;
        }
    }

    /// <summary>
    /// Destroys the controller and drops only its id-dictionary entry; an unknown id does nothing.
    /// </summary>
    public void DelEntity(int entityID)
    {
        EntityControllor entityControllor = null;
        if (_entityDict.TryGetValue(entityID, out entityControllor))
        {
            entityControllor.Destroy();
            _entityDict.Remove(entityID);
        }
    }

    public void SetActive(bool active)
    {
        _entityList.BeginIterator();
        while (!_entityList.IsEnd())
        {
            EntityControllor controller = _entityList.CurrentNode.Data;
            // Next runs before the controller is called, so the iterator has already moved on if
            // the call detaches the current node.
            _entityList.Next();
            controller.SetActive(active);
        }
    }

    public void SetDefaultAnimSpeed(float speed)
    {
        _entityList.BeginIterator();
        while (!_entityList.IsEnd())
        {
            EntityControllor controller = _entityList.CurrentNode.Data;
            _entityList.Next();
            controller.SetDefaultAnimSpeed(speed);
        }
    }

    /// <summary>
    /// Called each logic tick; forwards deltaTime to every controller in list order, using the same
    /// advance-before-call pattern as SetActive.
    /// </summary>
    public void OnLogicUpdate(int deltaTime)
    {
        _entityList.BeginIterator();
        while (!_entityList.IsEnd())
        {
            EntityControllor controller = _entityList.CurrentNode.Data;
            _entityList.Next();
            controller.OnLogicUpdate(deltaTime);
        }
    }

    /// <summary>
    /// Visual counterpart of OnLogicUpdate, walked the same way.
    /// </summary>
    public void OnVisualUpdate(int deltaTime)
    {
        _entityList.BeginIterator();
        while (!_entityList.IsEnd())
        {
            EntityControllor controller = _entityList.CurrentNode.Data;
            _entityList.Next();
            controller.OnVisualUpdate(deltaTime);
        }
    }

    /// <summary>
    /// Main entry point. Here entityID is the key of the EntityStruct row in the static data, not
    /// the running id, which comes from MakeEntityID. Returns null when the row is missing or the
    /// type has no case. Otherwise the controller is created in the current space's GameSpace,
    /// registered and, unless active is false, activated.
    /// </summary>
    public EntityControllor CreateEntity(
        int type, 
        ViInt3 pos, 
        int yaw,
        int entityID, 
        int faction, 
        bool active = true,
		ViCallback.Callback0 callback = null
    )
    {
        EntityStruct info = ViSealedDB<EntityStruct>.GetData(entityID);
        if (info == null)
        {
            return null;
        } 

        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        EntityControllor controller = CreateEntity(type, space, pos, yaw, info, faction, callback);

        if (controller == null)
        {
            return null;
        }

        AddEntity(controller);

        if (active)
        {
            controller.SetActive(true);
        }

        return controller;
    }

    /// <summary>
    /// Points the camera controller registered as CursorCamera and the light registered as
    /// DynamicLight at the given position provider; each is skipped if it is missing or not of the
    /// expected type.
    /// </summary>
    public void ChangeCameraController(ViProvider<ViInt3> target)
    {
        CursorCamera controller = 
            CameraController.Instance.GetController("CursorCamera") as CursorCamera;

        if (controller != null)
        {
            controller.SetTarget(target);
        }

        DynamicLight light = LightController.Instance.GetLight("DynamicLight")
            as DynamicLight;

        if (light != null)
        {
            light.SetTarget(target);
        }
    }
}
