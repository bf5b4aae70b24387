// 自由视野探测器
public class FreeDetector : Detector
{
    /// <summary>
    /// Without a reference unit, bit 1 enables the view-block check and bit 2 the stealth check;
    /// with one, bit 1 requires the reference faction to view the target.
    /// </summary>
    int _viewMask = 0;
    public enum EventEnum { Emerge = (int)Event.Emerge, Vanish = (int)Event.Vanish }
    int _faction = 0;
    /// <summary>
    /// Low 32 bits hold a relation mask the target must match, high 32 bits a nature mask it must
    /// not match; zero skips both checks.
    /// </summary>
    long _ralationMask = 0;

    GameUnit _refEntity;

    ViewObserver _observer;

    public FreeDetector()
    {
    }

    public GameUnit RefEntity => _refEntity;

    public override void Destroy()
    {
        base.Destroy();
        _refEntity = null;
        _viewMask = 0;
        _ralationMask = 0;
        ViDeleter.Destroy(_observer);
    }

    public void SetFaction(int faction)
    {
        _faction = faction;
    }

    public void SetRefEntity(GameUnit entity)
    {
        // Also copies the unit's faction.
        _faction = entity.Faction;
        _refEntity = entity;
    }

    public void SetViewMask(ViewMask mask)
    {
        // Bits are added to the existing mask, so repeated calls accumulate.
        ViMask32.Add(ref _viewMask, (int)mask);
    }

    public void SetEntityMask(long mask)
    {
        ViMask64.Add(ref _ralationMask, mask);
    }

    public bool IsAttach(int faction)
    {
        return _observer != null && _observer.Faction == faction;
    }

    public void AttachObserver(int faction, int radius, ViProvider<ViInt3> pos)
    {
        _observer = new ViewObserver();
        _observer.Pos = pos;
        _observer.Radius = radius;
        _observer.Faction = faction;

        // IsAttach later compares against this observer's faction.
        SpaceViewSystem.Instance.AddToFactionObserver(faction, _observer);
    }

    public void DetachObserver()
    {
        _observer.Detach();
    }

    public override bool IsView(GameUnit target)
    {
        if (!GameUnit.IsAlive(target) || target.IsDead())
        {
            return false;
        }
        if (_refEntity == null)
        {
            bool result = true;
            if (result && ViMask32.HasAny(_viewMask, 1))
            {
                result = !target.IsViewBlock(Position);
            }
            if (result && ViMask32.HasAny(_viewMask, 2))
            {
                result = !target.HasStealth(_faction);
            }
            return result;
        }

        if (ViMask32.HasAny(_viewMask, 1) && !target.IsViewed(_refEntity.Faction))
        {
            return false;
        }

        if (_ralationMask == 0)
        {
            return true;
        }

        var viewRalationMask = (int)_ralationMask;
        bool result2 = _refEntity.IsMatchRalation(viewRalationMask, target);
        if (!result2)
        {
            return false;
        }
        var viewNatureMask = (int)(_ralationMask >> 32);
        if (viewNatureMask == 0)
        {
            return true;
        }
        return !_refEntity.IsMatchNature(viewNatureMask, target);
    }
    
    // 更新旧实体
    public override void UpdateOldEntity(ViRefNode2<ViObserverNode> node)
    {
        var entity = (GameUnit)node.Data.Entity;
        var position = Position;
        var position2 = entity.Position;
        // Tests against the detector's lagging _position, not the area's position, so entities are
        // kept relative to where the sweep has reached.
        if (Area.InArea(ref position, ref position2, entity.BodyRadius) && IsView(entity))
        {
            entity.AoIAccumulateCount.UpdateAccumulate();
        }
        else
        {
            node.Data.SetAsVanisher(_vanishEntities);
        }
    }

    public override void UpdateProbeEntities()
    {
        _probeEntities.Clear();

        Space.GetEntities(_area, Position, ref _probeEntities);
        for (int i = 0; i < _probeEntities.Size; ++i)
        {
            GameUnit entity = (GameUnit)_probeEntities.Entities[i];
            UpdateNewEntity(entity);
        }
    }

    /// <summary>
    /// Marks each entity queued this round so later sweeps in the same Update skip it instead of
    /// queueing it again.
    /// </summary>
    void UpdateEmergeEntitiesAccumulate()
    {
        _emergeEntities.BeginIterator();
        while (!_emergeEntities.IsEnd())
        {
            var node = _emergeEntities.CurrentNode;
            _emergeEntities.Next();

            var entity = node.Data.Entity as GameUnit;
            if (entity != null)
                entity.AoIAccumulateCount.UpdateAccumulate();
        }
    }

    public override void Update()
    {
        _vanishEntities.Clear();
        _oldEntities.PushBack(_emergeEntities);

        ViAccumulateCount.Accumulate();

        UpdateOldEntities();

        UpdateProbeEntities();

        // If the area has not moved in XZ from the last judged position, the one probe already
        // made is enough.
        if (Position.IsEqualXZ(Area.Position))
        {
            Notity();
        }
        else
        {
            // 两点距离
            int distance = ViMath2D.Length(Position, Area.Position);
            // Step is just under the diameter so consecutive sweeps overlap; radius 500 gives 990.
            int step = Area.Radius * 2 - 10;
            if (distance < step)
            {
                // 瞬移
                _position = Area.Position;
                UpdateEmergeEntitiesAccumulate();
                UpdateProbeEntities();
                Notity();
            }
            else
            {
                // Example: distance 2500 with step 990 leaves 1510, then 520, then below zero, so
                // _position advances twice along the area direction and finally snaps to the area
                // position, with a sweep after each move.
                do
                {
                    // 下一个位置
                    if (Area == null)
                    {
                        break;
                    }
                    distance -= step;
                    if (distance <= 0)
                    {
                        distance = 0;
                        _position = Area.Position;
                    }
                    else
                    {
                        // Adds the area's direction scaled by step/1000.
                        _position += ViIntMath.Divide(Area.GetDir(), (long)step, 1000L);
                    }
                    UpdateEmergeEntitiesAccumulate();

                    // 更新实体列表
                    UpdateProbeEntities();
                } while (distance > 0);
                Notity();
            }
        }
    }
}
