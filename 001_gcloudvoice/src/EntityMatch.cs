/// <summary>
/// Unit kind mask of an aura or hit effect (UnitNatureMask bits); None matches every unit.
/// </summary>
public static class EntityMatch
{
    public const int None = 0;
}
