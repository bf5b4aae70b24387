using System.Collections.Generic;

/// <summary>
/// Keeps the units that push each other apart (soldiers join on entering the space, and leave on
/// death). Every logic frame each member that overlaps others gets the direction out of them; the
/// unit switches to collide physics while it overlaps and back to body physics when it is free.
/// </summary>
public class CollideSystem
{
    private static CollideSystem _instance = new CollideSystem();
    public static CollideSystem Instance
    {
        get { return _instance; }
    }

    private List<GameUnit> _units = new List<GameUnit>();
    private List<bool> _colliding = new List<bool>();

    public void Add(GameUnit unit)
    {
        if (_units.Contains(unit))
        {
            return;
        }
        _units.Add(unit);
        _colliding.Add(false);
    }

    /// <summary>
    /// A unit that leaves while overlapping is set free first.
    /// </summary>
    public void Del(GameUnit unit)
    {
        int index = _units.IndexOf(unit);
        if (index < 0)
        {
            return;
        }
        _units.RemoveAt(index);
        bool wasColliding = _colliding[index];
        _colliding.RemoveAt(index);
        if (wasColliding)
        {
            unit.OnUpdateCollide(false, ViInt3.zero);
            unit.OnCollideChage(false);
        }
    }

    /// <summary>
    /// Units overlap when their centres are closer than the sum of their body radii. The push of each
    /// neighbour grows with the overlap; units on the very same spot part along x by list order.
    /// </summary>
    public void Update()
    {
        for (int i = 0; i < _units.Count; ++i)
        {
            GameUnit self = _units[i];
            ViInt3 push = ViInt3.zero;
            bool isCollide = false;
            for (int j = 0; j < _units.Count; ++j)
            {
                if (i == j)
                {
                    continue;
                }
                GameUnit other = _units[j];
                int reach = self.BodyRadius + other.BodyRadius;
                ViInt3 away = self.Position - other.Position;
                away.y = 0;
                long dist2 = (long)away.x * away.x + (long)away.z * away.z;
                if (dist2 >= (long)reach * reach)
                {
                    continue;
                }
                isCollide = true;
                if (dist2 == 0)
                {
                    push.x += i < j ? -reach : reach;
                    continue;
                }
                int dist = ViIntMath.Sqrt(dist2);
                push += ViIntMath.Divide(away, reach - dist, dist);
            }

            if (isCollide && push == ViInt3.zero)
            {
                // Pushes that cancel out leave nowhere to go: treat the unit as free.
                isCollide = false;
            }
            if (isCollide)
            {
                push.Normalize();
            }
            bool changed = _colliding[i] != isCollide;
            if (changed)
            {
                _colliding[i] = isCollide;
                self.OnCollideChage(isCollide);
            }
            if (isCollide || changed)
            {
                self.OnUpdateCollide(isCollide, push);
            }
        }
    }

    public void Destroy()
    {
        _units.Clear();
        _colliding.Clear();
    }
}
