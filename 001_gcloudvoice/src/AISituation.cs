/*
 * Rebuilds a snapshot of living soldiers on each Update, grouped first by faction and then by the
 * index GetSameDestination returns for each soldier's last patrol point. Update first empties
 * every list while keeping the dictionaries, then walks EntityManage.Instance.Soldiers.
 * AISystem.OnUpdate drives Update on its timer, and GetPathInfo reads the result.
 */
using System.Collections.Generic;

public class AISituation : ViDeletableInterface
{
    public Dictionary<int, AIFactionInfo> aiFactionInfo = new Dictionary<int, AIFactionInfo>();

    public AISituation()
    {
    }

    public void Update()
    {
        Clear();
        UpdateLineSoldier();
    }

    public void UpdateBuilding()
    {
    }

    public void UpdateLineSoldier()
    {
        foreach (KeyValuePair<int, EntityControllor> current in EntityManage.Instance.Soldiers)
        {
            if (!current.Value.LogicEntity.IsDead())
            {
                int faction = current.Value.LogicEntity.Faction;
                // Only the final entry of the patrol list is passed to GetSameDestination.
                List<ViInt3> patrolPosition = current.Value.LogicEntity.GetPatrolPosition();
                AIFactionPath factionPath = AISystem.Instance.aiPath.GetFactionPath(faction);
                if (factionPath != null)
                {
                    int sameDestination = factionPath.GetSameDestination(patrolPosition[patrolPosition.Count - 1]);
                    // A negative index leaves the soldier out of the snapshot, and so does a
                    // faction with no path data.
                    if (sameDestination >= 0)
                    {
                        // Faction and path entries are created on first use. For example, a
                        // faction-2 soldier matched to index 1 lands in
                        // aiFactionInfo[2].pathInfo[1].solders.
                        if (!this.aiFactionInfo.ContainsKey(faction))
                        {
                            this.aiFactionInfo.Add(faction, new AIFactionInfo());
                        }
                        AIFactionInfo aIFactionInfo = this.aiFactionInfo[faction];
                        if (!aIFactionInfo.pathInfo.ContainsKey(sameDestination))
                        {
                            aIFactionInfo.pathInfo.Add(sameDestination, new AIPathInfo());
                        }
                        AIPathInfo aIPathInfo = aIFactionInfo.pathInfo[sameDestination];
                        aIPathInfo.solders.Push_Back(current.Value.LogicEntity);
                    }
                }
            }
        }
    }

    public void Clear()
    {
        // Entries persist after clearing, so a path matched once keeps returning an empty
        // AIPathInfo later.
        foreach (KeyValuePair<int, AIFactionInfo> current in this.aiFactionInfo)
        {
            current.Value.Clear();
        }
    }

    public AIPathInfo GetPathInfo(int faction, int pathIndex)
    {
        AIFactionInfo aIFactionInfo;
        if (!this.aiFactionInfo.TryGetValue(faction, out aIFactionInfo))
        {
            return null;
        }
        // Returns null for an unknown faction. For a known faction with no entry for pathIndex,
        // the dictionary indexer throws KeyNotFoundException.
        return aIFactionInfo.pathInfo[pathIndex];
    }

    public void Destroy()
    {
        foreach (KeyValuePair<int, AIFactionInfo> current in this.aiFactionInfo)
        {
            current.Value.Destroy();
        }
    }
}
