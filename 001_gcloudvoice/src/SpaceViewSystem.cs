/// <summary>
/// Singleton table of per-faction views indexed by faction number. Init must run first and
/// allocates factionCount + 1 entries, so numbers 0 through factionCount index directly; each
/// method ignores, or returns null for, a faction at or beyond that size.
/// </summary>
public class SpaceViewSystem
{
    FactionView[] _factionViews;

    static SpaceViewSystem _instance = new SpaceViewSystem();
    public static SpaceViewSystem Instance => _instance;

    public SpaceViewSystem()
    {
    }

    public void Init(int factionCount)
    {
        // Calling Init again replaces every view, dropping all registrations made before.
        _factionViews = new FactionView[factionCount + 1];
        for(int i = 0;i<= factionCount;i++)
        {
            _factionViews[i] = new FactionView();
        }
    }

    public void AddToFactionView(int faction, ViewNode<GameUnit> node)
    {
        if (faction < _factionViews.Length)
        {
            _factionViews[faction].AddToFactionView(node);
        }
    }

    public void AddToFactionObserver(int faction, ViewNode<GameUnit> node)
    {
        if (faction < _factionViews.Length)
        {
            _factionViews[faction].AddToFactionObserver(node);
        }
    }

    public void AddToFactionObserver(int faction, ViewObserver observer)
    {
        if (faction < _factionViews.Length)
        {
            _factionViews[faction].AddToFactionObserver(observer);
        }
    }

    public ViRefList2<GameUnit> Observers(int faction)
    {
        if(faction < _factionViews.Length)
        {
            return _factionViews[faction].Observers;
        }
        return null;
    }

    public ViRefList2<ViewObserver> ObserverPositions(int faction)
    {
        if (faction < _factionViews.Length)
        {
            return _factionViews[faction].ObserverPositions;
        }
        return null;
    }
}
