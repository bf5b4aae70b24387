/// <summary>
/// Per-path entity lists. UpdateLineSoldier pushes living soldiers into solders, Clear empties both
/// lists, and Destroy also drops them.
/// </summary>
public class AIPathInfo : ViDeletableInterface
{
    public ViEntityList builds = new ViEntityList(5);

    public ViEntityList solders = new ViEntityList(50);

    public AIPathInfo()
    {
    }

    public void Clear()
    {
        builds.Clear();
        solders.Clear();
    }

    public void Destroy()
    {
        Clear();
        builds = null;
        solders = null;
    }
}
