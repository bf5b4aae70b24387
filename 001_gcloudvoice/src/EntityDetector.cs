/// <summary>
/// Detector bound to one unit that tracks non-friendly units and keeps that unit's observer list
/// and faction views in step with what it sees. A target enters the emerge list when the unit can
/// view it or the unit's faction already views it, but only viewed targets join the observer list
/// and the views of every referenced faction other than the target's own. A target that drops out
/// of view leaves those views, yet stays in the old list while the unit's faction still views it,
/// and only then vanishes. SetEntity must be called before Update.
/// </summary>
public class EntityDetector : Detector
{
    GameUnit _entity;

    public EntityDetector()
    {

    }

    public void SetEntity(GameUnit entity)
    {
        _entity = entity;
    }

    public override void Destroy()
    {
        base.Destroy();
        _entity = null;
    }

    public override bool IsView(GameUnit target)
    {
        if(target.IsViewed(_entity))
        {
            return true;
        }
        return false;
    }

    void AddToFactionView(GameUnit entity)
    {
        // Every faction number with a non-zero count in _viewNodes receives the unit, except the
        // unit's own faction.
        for (int i = 0; i < _viewNodes.Nodes.Length; ++i)
        {
            if (entity.Faction != i && _viewNodes.Nodes[i].RefCount > 0)
            {
                entity.AddToFactionView(i);
            }
        }
    }

    void DelFromFactionView(GameUnit entity)
    {
        for (int i = 0; i < _viewNodes.Nodes.Length; ++i)
        {
            if (entity.Faction != i && _viewNodes.Nodes[i].RefCount > 0)
            {
                entity.DelFromFactionView(i);
            }
        }
    }

    public override void UpdateOldEntity(ViRefNode2<ViObserverNode> node)
    {
        ViObserverNode observerNode = node.Data;
        GameUnit entity = (GameUnit)observerNode.Entity;
        ViInt3 position = entity.Position;
        // Friends are never counted as seen, even inside the area.
        bool isView = !_entity.IsFriend(entity) && Area.InArea(ref position, entity.BodyRadius) && IsView(entity);

        if (!isView)
        {
            if (observerNode.IsViewed(_entity.ObserverList))
            {
                DelFromFactionView(entity);
                observerNode.DetachFromObserverList();
            }

            if (entity.IsViewed(_entity.Faction))
            {
                entity.AoIAccumulateCount.UpdateAccumulate();
            }
            else
            {
                observerNode.AttachToVisibleList(_vanishEntities);
            }
        }
        else if (observerNode.IsViewed(_entity.ObserverList))
        {
            entity.AoIAccumulateCount.UpdateAccumulate();
        }
        else
        {
            AddToFactionView(entity);
            observerNode.AttachToObserverList(_entity.ObserverList);
            entity.AoIAccumulateCount.UpdateAccumulate();
        }
    }

    public override void UpdateNewEntity(GameUnit target)
    {
        // 敌我可见的
        if(_entity.IsFriend(target))
        {
            return;
        }

        if (target.AoIAccumulateCount.IsAccumulateUpdated())
        {
            return;
        }

        bool inView = IsView(target);
        if (!inView && !target.IsViewed(_entity.Faction))
        {
            return;
        }

        ViObserverNode node = ViObserverNode.Alloc(target);
        node.AttachToVisibleList(_emergeEntities);

        if (inView)
        {
            AddToFactionView(target);
            node.AttachToObserverList(_entity.ObserverList);
        }
    }
}
