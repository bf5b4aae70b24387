/*
 * Per-faction map from the path index that AISituation computes to that path's AIPathInfo.
 */
using System.Collections.Generic;

public class AIFactionInfo : ViDeletableInterface
{
    public Dictionary<int, AIPathInfo> pathInfo = new Dictionary<int, AIPathInfo>();

    public AIFactionInfo()
    {
    }

    public void Clear()
    {
        // Empties each path's lists but keeps the dictionary entries, so the same objects are
        // refilled on the next refresh.
        foreach (KeyValuePair<int, AIPathInfo> current in this.pathInfo)
        {
            current.Value.Clear();
        }
    }

    public void Destroy()
    {
        foreach (KeyValuePair<int, AIPathInfo> current in this.pathInfo)
        {
            current.Value.Destroy();
        }
    }
}
