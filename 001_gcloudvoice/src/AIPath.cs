/*
 * Holds the AI patrol routes for one map, grouped by faction, built from the AIStruct entry in the
 * sealed database. CreatPath must run with a map id before GetFactionPath or GetPath return any
 * routes. It rebuilds only when the map id changes. Each faction key maps to an AIFactionPath
 * whose dictionary holds that faction's routes as lists of points. Clear empties everything, while
 * Destroy also nulls the dictionaries, so an instance cannot be reused afterwards.
 */
using System.Collections.Generic;
using Stage.AI;

public class AIFactionPath : ViDeletableInterface
{

    /// <summary>
    /// Route key to ordered route points. Keys are the route's index in the database list, so
    /// skipped routes leave gaps in the keys.
    /// </summary>
    public Dictionary<int, List<ViInt3>> paths = new Dictionary<int, List<ViInt3>>();

    public void Clear()
    {
        paths.Clear();
    }

    /// <summary>
    /// 目标点相同的点线
    /// </summary>
    /// <param name="postion"></param>
    /// <returns></returns>
    public int GetSameDestination(ViInt3 postion)
    {
        // Returns the zero-based position, in dictionary enumeration order, of the first route
        // whose last point equals postion, or -1 if none matches. Empty routes are skipped but
        // still advance the counter.
        int index = 0;
        foreach (var pair in paths)
        {
            if (pair.Value.Count > 0)
            {
                if (postion == pair.Value[pair.Value.Count - 1])
                {
                    return index;
                }
            }

            index++;
        }

        return -1;
    }

    public void Destroy()
    {
        Clear();
        paths = null;
    }
}

public class AIPath : ViDeletableInterface {

    public Dictionary<int, AIFactionPath> AIPaths = new Dictionary<int, AIFactionPath>();
    /// <summary>
    /// Shared empty list returned for unknown factions, so callers get a list instead of null.
    /// </summary>
    List<ViInt3> NonePath = new List<ViInt3>();
    private int _currentMapid = -1;

    public AIFactionPath GetFactionPath(int faction)
    {
        if (AIPaths.ContainsKey(faction) == false)
            return null;

        return AIPaths[faction];
    }
    public List<ViInt3> GetPath(int faction,int pathIndex)
    {
        AIFactionPath aipath = GetFactionPath(faction);
        if (aipath == null)
            return NonePath;

        // Looks up pathIndex directly in the faction's route dictionary.
        return aipath.paths[pathIndex];
    }

    /// <summary>
    /// 获取路线错点的struct数据
    /// </summary>
    /// <returns></returns>
    public AIPathStruct GetAIPathStruct(int mapid)
    {
        var datas = ViSealedDB<AIStruct>.GetData(0).PathList;
        for (int i = 0; i < datas.Length;i++)
        {
            if(datas.Array[i].Space.Data.ID == mapid)
            {
                return datas.Array[i];
            }
        }

        return null;
    }

    public void CreatRoute(NPCRouteStruct route, ref List<ViInt3> pathNodelist)
    {
        for (int i = 0;i < route.PosList.Length;i++)
        {
            ViInt3 pos = (ViInt3)route.PosList[i];
            // Points equal to ViInt3.zero are dropped and not added to the route.
            if (pos != ViInt3.zero)
            {
                pathNodelist.Add(pos);
            }
        }
    }


    public void CreatPath(int mapid)
    {

        // The same map has already been loaded, so the cached routes are kept.
        if (mapid == _currentMapid)
        {
            return;
        }

        Clear();

        AIFactionPath factionPath;

        List<ViInt3> nodelist;
        var aipaths = GetAIPathStruct(mapid);
        // If the map has no path data, the routes stay cleared and _currentMapid is not updated,
        // so a later call with the same id tries again.
        if (aipaths == null)
            return;

        for (int i = 0; i < aipaths.FactionPaths.Length; i++)
        {
            // Faction keys are 1-based: the first FactionPaths entry is stored under faction 1.
            int FactionIndex = i + 1;
            if (AIPaths.ContainsKey(FactionIndex) == false)
            {
                // 创建部落就把路线先创建好
                factionPath = new AIFactionPath();
                AIPaths.Add(FactionIndex, factionPath);
            }
            else
            {
                AIPaths.TryGetValue(FactionIndex, out factionPath);
            }


            //创建路线
            var pathlist = aipaths.FactionPaths.Array[i];
            for (var j = 0; j < pathlist.Path.Length; j++)
            {
                NPCRouteStruct route = pathlist.Path.Array[j].PData;
                if (route == null)
                    continue;

                nodelist = new List<ViInt3>();
                CreatRoute(route, ref nodelist);
                // Routes with a null PData or no usable points are skipped. Each stored route uses
                // its source index j as the key.
                if (nodelist.Count > 0)
                {
                    factionPath.paths.Add(j, nodelist);
                }
            }

        }

        _currentMapid = mapid;


    }

    public void Clear()
    {
        foreach (var pair in AIPaths)
        {
            pair.Value.Clear();
        }

        AIPaths.Clear();
    }

    public void Destroy()
    {
        foreach (var pair in AIPaths)
        {
            pair.Value.Destroy();
        }

        AIPaths = null;
    }
}
