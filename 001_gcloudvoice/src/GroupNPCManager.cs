/*
 * Groups monster placements by their AI group number and forwards each lifecycle call (create,
 * activate, clear, destroy, load check) to every group it holds. AddBirthPosition filters
 * placements by unit nature, then AddNPCGroup either appends to an existing NPCGroup or makes a
 * new one keyed by that number. Placements must be added before Create so the groups have
 * something to spawn, and Active then puts the spawned entities into the world.
 */
using System.Collections.Generic;

public class GroupNPCManager : ViDeletableInterface
{
    private Dictionary<int, NPCGroup> _groups = new Dictionary<int, NPCGroup>();

    public GroupNPCManager(ViSpace space)
    {

    }
    public void Destroy()
    {
        foreach (var item in _groups)
        {
            _groups[item.Key].Destroy();
        }
        _groups.Clear();
    }
    public void Create()
    {
        foreach (var item in _groups)
        {
            _groups[item.Key].Create();
        }
    }
    public void Clear()
    {
        foreach (var item in _groups)
        {
            _groups[item.Key].Clear();
        }
        _groups.Clear();
    }
    public void Active()
    {
        foreach (var item in _groups)
        {
            _groups[item.Key].Active();
        }
    }
    /// <summary>
    /// With no groups this reports loaded; otherwise it returns false as soon as one group is still
    /// waiting on entity load callbacks.
    /// </summary>
    public bool IsLoaded()
    {
        foreach (var item in _groups)
        {
            if (!_groups[item.Key].IsLoaded)
            {
                return false;
            }
        }
        return true;
    }
    public void AddBirthPosition(NPCBirthPositionStruct info)
    {
        // Only MONSTER placements are grouped; any other nature returns without effect.
        UnitNature nature = (UnitNature)info.Type.Value;
        // 类型不对
        if (UnitNature.MONSTER != nature)
        {
            return;
        }
        AddNPCGroup(info);
    }
    private void AddNPCGroup(NPCBirthPositionStruct info)
    {
        // Placements that share an AIGroup value end up in one NPCGroup, group 0 included.
        int groupID = info.AIGroup;
        if (_groups.ContainsKey(groupID))
        {
            NPCGroup group = _groups[groupID];
            group.Add(info);
        }
        else
        {
            _groups[groupID] = new NPCGroup(groupID);
            _groups[groupID].Add(info);
        }
    }
}
