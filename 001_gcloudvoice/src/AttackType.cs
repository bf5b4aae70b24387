/// <summary>
/// Attack kinds: magic or physical, with None at zero.
/// </summary>
public enum AttackType
{
    None = 0,
    Magic = 1,
    Physics = 2,
}
