/// <summary>
/// Shape of a spell's target area as the hint shows it, by AreaType value: a point, a circle
/// (ROUND), a ring drawn as an arrow (RECT) or a sector.
/// </summary>
public enum TargetAreaType
{
    Point = (int)AreaType.None,
    Circle = (int)AreaType.ROUND,
    Ring = (int)AreaType.RECT,
    Sector = (int)AreaType.SECTOR,
}
