/// <summary>
/// Which kind of target an attack command prefers (GameUnit.OnAttack_NetWork); 0 takes the nearest.
/// </summary>
public enum ATTACK_TYPE
{
    ATTACK_HERO = 1,
    ATTACK_BUILDING = 2,
    ATTACK_SOLDIER = 3,
}
