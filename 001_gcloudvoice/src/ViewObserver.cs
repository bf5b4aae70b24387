/// <summary>
/// Per-faction bookkeeping for SpaceViewSystem: lists of viewed units, observing units and
/// positional observers, each filled by pushing a node the added object owns. ViewObserver is such
/// a positional observer with a faction, a radius and a position provider; its node joins a
/// faction's list through SpaceViewSystem, Detach removes it, and Destroy drops the provider and
/// destroys the node.
/// </summary>
public class FactionView
{
    ViRefList2<GameUnit> _viewedList = new ViRefList2<GameUnit>();
    ViRefList2<GameUnit> _observerList = new ViRefList2<GameUnit>();
    ViRefList2<ViewObserver> _observerPosList = new ViRefList2<ViewObserver>();

    public FactionView()
    {
    }

    public ViRefList2<GameUnit> Observers => _observerList;
    public ViRefList2<ViewObserver> ObserverPositions => _observerPosList;

    public void AddToFactionView(ViewNode<GameUnit> node)
    {
        _viewedList.PushBack(node.Node);
    }

    public void AddToFactionObserver(ViewNode<GameUnit> node)
    {
        _observerList.PushBack(node.Node);
    }

    public void AddToFactionObserver(ViewObserver observer)
    {
        _observerPosList.PushBack(observer.Node);
    }
}

public class ViewObserver : ViDeletableInterface
{
    private int _faction;
    private int _radius = 1000;

    ViProvider<ViInt3> _pos;
    ViRefNode2<ViewObserver> _attachNode;

    public ViewObserver()
    {
        _attachNode = new ViRefNode2<ViewObserver>(this);
    }

    public int Faction
    {
        get { return _faction; }
        set { _faction = value; }
    }

    public int Radius
    {
        get { return _radius; }
        set { _radius = value; }
    }

    /// <summary>
    /// Reads the provider on each access, so Pos must be set first.
    /// </summary>
    public ViInt3 Position => _pos.Value;

    public ViProvider<ViInt3> Pos { set { _pos = value; } }

    public ViRefNode2<ViewObserver> Node => _attachNode;
    public void Detach()
    {
        _attachNode.Detach();
    }

    public void Destroy()
    {
        _pos = null;
        ViDeleter.Destroy(_attachNode);
    }
}
