/*
 * Holds one faction's AI controllers keyed by entity ID, and AISystem keeps one of these per
 * faction number. Adding a known ID leaves the map unchanged, and lookups return null when the ID
 * is absent.
 */
using System.Collections.Generic;
using System.Linq;

public class AIFaction : ViDeletableInterface
{
    public Dictionary<int, AIControl> AIList = new Dictionary<int, AIControl>();

    public int AICount
    {
        get
        {
            // LINQ Count over the dictionary, which equals AIList.Count.
            return AIList.Count<KeyValuePair<int, AIControl>>();
        }
    }

    public AIFaction()
    {
    }

    public void AddAI(int id, AIControl ai)
    {
        // The first controller registered for an ID stays, and later ones for the same ID are
        // ignored.
        if (!AIList.ContainsKey(id))
        {
            AIList.Add(id, ai);
        }
    }

    public AIControl GetAI(int id)
    {
        if (this.AIList.ContainsKey(id))
        {
            return this.AIList[id];
        }
        return null;
    }

    /// <summary>
    /// Destroys each AI and forgets it, so the next space's entity IDs start free.
    /// </summary>
    public void Clear()
    {
        foreach (AIControl current in this.AIList.Values)
        {
            current.Destroy();
        }
        this.AIList.Clear();
    }

    public void Destroy()
    {
        Clear();
    }
}
