/*
 * Creates the entities for one spawn point and hands them out in order. Create reads the position,
 * yaw, faction and optional patrol route from the spawn data. For each of Count entities, it
 * reuses a pooled controller from NPCBirthObjectMaker or creates a new one, and each one counts
 * toward _loadedCount once ready. Active then switches on the next entity and adds it to the
 * entity manager, while NotEmpty tells the caller whether any remain.
 */
using System;
using System.Collections.Generic;

public class NPCBirthNode : ViDeletableInterface
{
    private int _index;
    /// <summary>
    /// Raised by OnEntityLoaded. IsLoaded compares it with the length of the entity list.
    /// </summary>
    private int _loadedCount;
    //目标出生数量
    private NPCBirthStruct _info;

    //所出生对象列表
    private List<EntityControllor> _entityList = new List<EntityControllor>();

    public NPCBirthNode(NPCBirthStruct info, NPCBirthControllor controllor)
    {
        this._info = info;
    }

    public void Destroy()
    {
        _entityList.Clear();
    }

    public void Clear()
    {
        this._index = 0;
        this._loadedCount = 0;
        this._entityList.Clear();
    }

    public void Create()
    {
        NPCBirthPositionStruct position = _info.BirthPosition.PData;

        EntityStruct entityStruct = position.Entity.PData;
        if (entityStruct == null) return;

        for (int i = 0; i < _info.Count; i++)
        {
            // Yaw is read as thousandths of a radian. Example: 1571 is about 1.571 rad, which is
            // about 90 degrees.
            ViFactor yawRad = new ViFactor(position.Geographic.Yaw, 1000);
            int yawDeg = ViMath2D.Rad2Deg(ref yawRad);

            // The Z coordinate goes into the middle component and Y goes last, the same for every
            // entity of this node.
            ViInt3 pos = new ViInt3(position.Geographic.X, position.Geographic.Z, position.Geographic.Y);
            ViSpace space = SpaceControllor.CurrentSpace.GameSpace;

            // Reused controllers get position, yaw, property and faction reset and count as loaded.
            // Loot and auto-attack are set only on newly created entities.
            EntityControllor entityControllor = NPCBirthObjectMaker.Alloc(entityStruct.ID);
            if (entityControllor != null)
            {

                entityControllor.SetYaw(yawDeg);
                entityControllor.SetPosition(pos);
                entityControllor.LogicEntity.SetProperty(entityStruct);
                entityControllor.SetFaction(position.Faction.Value);
                OnEntityLoaded();
            }
            else
            {
                entityControllor = EntityManage.Instance.CreateEntity(position.Type.Value, space, pos, yawDeg, entityStruct, position.Faction.Value, OnEntityLoaded);
                entityControllor.LogicEntity.SetSpaceLoot(position.SpaceLoot.PData);
                entityControllor.LogicEntity.SetAutoAtkActive(position.PassiveAtk == 0);
            }

            NPCRouteStruct route = position.Route.PData;
            if (route != null)
            {
                entityControllor.LogicEntity.SetPatrolRoute(route.PosList);
            }

            // Reused controllers are counted as loaded when taken from the pool.
            _entityList.Add(entityControllor);
        }
    }

    void OnEntityLoaded()
    {
        this._loadedCount++;
    }

    //激活
    public void Active()
    {
        // Precondition: NotEmpty must be true; otherwise the index is past the end of the list.
        EntityControllor entityControllor = _entityList[_index];
        entityControllor.SetActive(true);
        EntityManage.Instance.AddEntity(entityControllor);
        _index++;
    }

    public bool IsLoaded()
    {
        return this._loadedCount == _entityList.Count;
    }

    public bool NotEmpty()
    {
        return _index < _entityList.Count;
    }
}
