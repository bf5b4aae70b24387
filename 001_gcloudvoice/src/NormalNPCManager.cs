/*
 * Manages the stationary units of a space: buildings, bases and springs, which need no grouping,
 * leash or revive. AddBirthPosition keeps only those natures; Create spawns one entity for each
 * kept placement that has entity data, and Active registers and enables them. Loading is tracked
 * by counting load callbacks together with placements skipped for lacking data.
 */
using System.Collections.Generic;

public class NormalNPCManager : ViDeletableInterface
{
    /// <summary>
    /// Incremented both by OnEntityLoaded and by Create for each skipped placement, so it can reach
    /// the number of placements.
    /// </summary>
    private int _loadEntityCount;
    private List<NPCBirthPositionStruct> _npcList = new List<NPCBirthPositionStruct>();
    private List<EntityControllor> _controllorList = new List<EntityControllor>();

    public NormalNPCManager()
    {

    }
    public void Destroy()
    {
        _npcList.Clear();
        _controllorList.Clear();
    }
    public void Active() 
    {
        for (int i = 0; i < _controllorList.Count; i++)
        {
            EntityManage.Instance.AddEntity(_controllorList[i]);
            _controllorList[i].SetActive(true);
        }
    }
    public void Create()
    {
        for (int i = 0; i < _npcList.Count; i++)
        {
            NPCBirthPositionStruct info = _npcList[i];
            EntityStruct property = info.Entity.PData;
            if (property == null)
            {
                // Counting the skipped entry here keeps IsLoaded from waiting on a callback that
                // will never come.
                _loadEntityCount++;
                continue;
            }
            ViFactor factor = new ViFactor((long)info.Geographic.Yaw, 1000L);
            int angle = ViMath2D.Rad2Deg(ref factor);
            ViInt3 pos = new ViInt3(info.Geographic.X, info.Geographic.Z, info.Geographic.Y);
            ViSpace gameSpace = SpaceControllor.CurrentSpace.GameSpace;
            EntityControllor entity = EntityManage.Instance.CreateEntity((int)info.Type,
                gameSpace, pos, angle, property, info.Faction.Value, OnEntityLoaded);
            entity.LogicEntity.SetSpaceLoot(info.SpaceLoot.PData);
            //属性
            entity.LogicEntity.SetAutoAtkActive((int)info.PassiveAtk == 0);
            // The controller list only holds spawned entities, so it can be shorter than the
            // placement list.
            _controllorList.Add(entity);

        }
    }

    public void AddBirthPosition(NPCBirthPositionStruct info)
    {
        
        // Any other nature, monsters included, falls through to default and is not stored.
        switch ((UnitNature)info.Type.Value)
        {
            // 建筑
            case UnitNature.BUILDING:
            // 基地
            case UnitNature.BASE:
            // 生命神柱
            case UnitNature.SPRING:
                AddNPC(info);
                break;
            // 字段不对就不管
            default: break;
        }
    }
    public bool IsLoaded()
    {
        // Loading is compared against every placement; Create counts an entry it skipped for lacking
        // entity data as already loaded.
        return _loadEntityCount == _npcList.Count;
    }
    private void AddNPC(NPCBirthPositionStruct info)
    {
        _npcList.Add(info);
    }
    
    private void OnEntityLoaded() 
    {
        _loadEntityCount++;
    }
}
