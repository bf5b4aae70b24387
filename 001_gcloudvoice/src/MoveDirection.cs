/// <summary>
/// Direction a hit effect moves its target in (GameUnit.GetDirectionPosition): away from the caster
/// or toward it.
/// </summary>
public enum MoveDirection
{
    Back = 0,
    Front = 1,
}
