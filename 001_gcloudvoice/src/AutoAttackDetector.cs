// 自动攻击范围侦测
public class AutoAttackDetector : Detector
{
    GameUnit _self;
    Detector _detector;
    public AutoAttackDetector()
    {
    }
    /// <summary>
    /// Only the area is set; UpdateProbeEntities below reads candidates from the given detector's
    /// old list rather than querying the space.
    /// </summary>
    public void Init(GameUnit self, Detector detector, ViAreaInterface area)
    {
        _self = self;
        _area = area;
        _detector = detector;
    }

    public override void Destroy()
    {
        base.Destroy();
        _detector = null;
    }

    public override bool IsView(GameUnit target)
    {
        // 必须存活, 不然怪物有时会选择正在攻击的死尸,造成愣原地的Bug.
        if (!GameUnit.IsAlive(target) || target.IsDead())
        {
            return false;
        }
        // 不能是自己
        if (_self.ID == target.ID)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Candidates are the wrapped detector's confirmed entities that also fall inside this area;
    /// with no wrapped detector nothing new is found.
    /// </summary>
    public override void UpdateProbeEntities()
    {
        if (_detector == null)
        {
            return;
        }
        _detector.OldEntities.BeginIterator();
        while (!_detector.OldEntities.IsEnd())
        {
            var node = _detector.OldEntities.CurrentNode;
            _detector.OldEntities.Next();

            GameUnit target = (GameUnit)node.Data.Entity;
            ViInt3 position = target.Position;
            if (Area.InArea(ref position, target.BodyRadius))
            {
                UpdateNewEntity(target);
            }
        }
    }
}
