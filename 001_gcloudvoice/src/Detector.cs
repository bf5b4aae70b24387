/// <summary>
/// Tracks which units lie inside an area and reports arrivals and departures as Emerge and Vanish
/// events. Each Update merges last round's arrivals into the old list and advances the shared
/// accumulate counter. It then rechecks every old entity, keeping and marking it if it is still in
/// the area and viewable and otherwise moving it to the vanish list; next it probes the space,
/// queues unmarked viewable units as new arrivals, and notifies. Subclasses change the rules by
/// overriding IsView, UpdateOldEntity, UpdateNewEntity and UpdateProbeEntities. Init must supply
/// the space and area before Start.
/// </summary>
public abstract class Detector : ViDeletableInterface
{
    public enum Event
    {
        Emerge,
        Vanish,

        Max,
    }

    /// <summary>
    /// Capacity given to the probe list that Space.GetEntities fills each round.
    /// </summary>
    public static readonly int s_MaxEntityCount = 100;
    public static readonly int s_VisibleRange = 10000;

    protected ViSpace _space;
    protected ViAreaInterface _area;              // 范围

    /// <summary>
    /// Copied from the area on Init and SetArea; FreeDetector moves it toward the area step by
    /// step.
    /// </summary>
    protected ViInt3 _position = new ViInt3();               // 上一次判定位置

    protected ViEntityList _probeEntities = new ViEntityList(s_MaxEntityCount);         // 侦测到的实体列表

    /// <summary>
    /// Entities confirmed in earlier rounds; this round's arrivals stay in _emergeEntities until
    /// the next Update merges them in here.
    /// </summary>
    protected ViRefList2<ViObserverNode> _oldEntities = new ViRefList2<ViObserverNode>();    // 侦听的实体(上一次)
    protected ViRefList2<ViObserverNode> _emergeEntities = new ViRefList2<ViObserverNode>();   // 新显示的实体列表
    /// <summary>
    /// Holds only the current round's departures, because Update clears it first.
    /// </summary>
    protected ViRefList2<ViObserverNode> _vanishEntities = new ViRefList2<ViObserverNode>();   // 消失的实体

    /// <summary>
    /// One reference-counted node per faction number; AddFaction and DelFaction use the counts.
    /// </summary>
    protected ViewNodeList<Detector> _viewNodes = new ViewNodeList<Detector>();

    /// <summary>
    /// IsActive reports whether this timer node is attached.
    /// </summary>
    ViTimeNode4 _updateNode = new ViTimeNode4();

    EventHandler _eventHandler = new EventHandler((int)Event.Max);

    protected Detector()
    {
    }

    public void Init(ViSpace space, ViAreaInterface area)
    {
        _space = space;
        _area = area;

        _viewNodes.Init(this);

        _position = area.Position;
    }

    public virtual void Destroy()
    {
        Clear();

        _space = null;
        _area = null;
    }

    public ViSpace Space => _space;
    public ViInt3 Position => _position;
    public ViAreaInterface Area => _area;
    public EventHandler EventHandler => _eventHandler;
    public int Range => Area.Radius;

    public ViRefList2<ViObserverNode> OldEntities => _oldEntities;
    public ViRefList2<ViObserverNode> EmergeEntities => _emergeEntities;
    public ViRefList2<ViObserverNode> VanishEntities => _vanishEntities;

    public bool IsActive()
    {
        return _updateNode.IsAttach();
    }

    public bool IsEmpty()
    {
        // The vanish list is not counted, so a detector whose last entities just left reports
        // empty.
        return _oldEntities.IsEmpty() && _emergeEntities.IsEmpty();
    }

    void ClearEntities()
    {
        // Returns the nodes of all three lists to the ViObserverNode pool; Clear detaches the
        // timer first.
        ViObserverNode.DeAlloc(OldEntities);
        ViObserverNode.DeAlloc(EmergeEntities);
        ViObserverNode.DeAlloc(VanishEntities);
    }

    public void SetDir(int dir)
    {
        if (Area != null)
            Area.SetAngle(dir);
    }

    public void SetArea(ViAreaInterface area)
    {
        _area = area;
        _position = area.Position;
    }

    public void Clear()
    {
        Detach();
        ClearEntities();
    }

    public void Start(ViTimer timer, uint span)
    {
        // One Update runs immediately so the lists are filled before the first tick, then it
        // repeats every span on the given timer.
        Update();

        _updateNode.Start(timer, span, Update);
    }

    public void Detach()
    {
        _updateNode.Detach();
    }

    public bool AddFaction(int faction)
    {
        // Only the first add for a faction (count 0 to 1) pushes current entities into that
        // faction's view; later adds, and a faction beyond the node array, return false.
        if (_viewNodes.Add(faction))
        {
            AddToFactionView(OldEntities, faction);
            AddToFactionView(EmergeEntities, faction);
            return true;
        }
        return false;
    }

    public bool DelFaction(int faction)
    {
        // Entities leave the faction's view only when the count drops back to zero.
        if (_viewNodes.Dec(faction))
        {
            DelFromFactionView(OldEntities, faction);
            DelFromFactionView(EmergeEntities, faction);
            return true;
        }
        return false;
    }

    void AddToFactionView(ViRefList2<ViObserverNode> entityList, int faction)
    {
        entityList.BeginIterator();
        while (!entityList.IsEnd())
        {
            var entity = entityList.CurrentNode.Data.Entity as GameUnit;
            // Next is called before handling the node, as in every loop here, so the iterator has
            // already moved on if handling moves the node to another list.
            entityList.Next();

            // Adds only entities this detector would view; removal checks the node's viewed flag
            // instead.
            if (IsView(entity))
            {
                entity.AddToFactionView(faction);
            }
        }
    }

    void DelFromFactionView(ViRefList2<ViObserverNode> entityList, int faction)
    {
        entityList.BeginIterator();
        while (!entityList.IsEnd())
        {
            var node = entityList.CurrentNode.Data;
            GameUnit entity = node.Entity as GameUnit;
            entityList.Next();

            if (node.IsViewed())
            {
                entity.DelFromFactionView(faction);
            }
        }
    }

    public virtual bool IsView(GameUnit entity)
    {
        return true;
    }

    // 更新旧实体
    public virtual void UpdateOldEntity(ViRefNode2<ViObserverNode> node)
    {
        GameUnit entity = (GameUnit)node.Data.Entity;
        ViInt3 position = entity.Position;
        // Example: an entity still inside and viewable is marked for this round, so
        // UpdateNewEntity's IsAccumulateUpdated check skips it and it is not queued twice;
        // otherwise its node moves to the vanish list.
        if (Area.InArea(ref position, entity.BodyRadius) && IsView(entity))
        {
            entity.AoIAccumulateCount.UpdateAccumulate();
        }
        else
        {
            node.Data.SetAsVanisher(_vanishEntities);
        }
    }

    // 更新到新的实体
    public virtual void UpdateNewEntity(GameUnit entity)
    {
        if (entity.AoIAccumulateCount.IsAccumulateUpdated())
        {
            return;
        }

        if (!IsView(entity))
        {
            return;
        }

        ViObserverNode observerNode = ViObserverNode.Alloc(entity);
        observerNode.AttachToVisibleList(_emergeEntities);
    }

    protected void UpdateOldEntities()
    {
        _oldEntities.BeginIterator();
        while (!_oldEntities.IsEnd())
        {
            var node = _oldEntities.CurrentNode;
            _oldEntities.Next();

            UpdateOldEntity(node);
        }
    }

    public virtual void UpdateProbeEntities()
    {
        _probeEntities.Clear();

        // Every unit the space finds in the area goes through UpdateNewEntity.
        Space.GetEntities(_area, ref _probeEntities);
        for (int i = 0; i < _probeEntities.Size; ++i)
        {
            GameUnit entity = (GameUnit)_probeEntities.Entities[i];
            UpdateNewEntity(entity);
        }
    }

    public void Notity()
    {
        if (EmergeEntities.Size > 0)
        {
            _eventHandler.Notify((int)Event.Emerge);
        }
        if (VanishEntities.Size > 0)
        {
            _eventHandler.Notify((int)Event.Vanish);
        }
    }

    public virtual void Update()
    {
        // Clearing first limits the vanish list to this round; merging arrivals into the old list
        // puts them through the recheck below.
        _vanishEntities.Clear();
        _oldEntities.PushBack(_emergeEntities);

        // Advances the shared round counter so marks from the previous Update no longer count.
        ViAccumulateCount.Accumulate();

        UpdateOldEntities();

        UpdateProbeEntities();

        Notity();
    }

    /// <summary>
    /// Adapter with the timer callback signature that Start passes.
    /// </summary>
    void Update(ViTimeNodeInterface node)
    {
        Update();
    }
}
