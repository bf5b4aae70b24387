/// <summary>
/// Gives each ActionState its bit as 1 shifted left by that state's number, so states can be
/// combined in one int. For example FIGHT 0 gives 1, DIS_PHYSICS_ATTACK 12 gives 4096, and
/// DIS_ENERGY_RECOVER 27 gives 134217728.
/// </summary>
public enum ActionStateMask
{
    FIGHT = 1,
    DEAD = 2,
    MOVE = 4,
    SWOON = 8,
    SILENCE = 16,
    STEALTH = 32,
    DIS_PHYSICS_ATTACK = 4096,
    DIS_PHYSICS_DAMAGED = 8192,
    DIS_MAGIC_ATTACK1 = 16384,
    DIS_MAGIC_ATTACK2 = 32768,
    DIS_MAGIC_ATTACK3 = 65536,
    DIS_MAGIC_DAMAGED = 131072,
    DIS_STEALTH = 1048576,
    DIS_DEAD = 2097152,
    DIS_MOVE = 4194304,
    DIS_TURN = 8388608,
    DIS_REVIVE = 16777216,
    DIS_HP_RECOVER = 33554432,
    DIS_MP_RECOVER = 67108864,
    DIS_ENERGY_RECOVER = 134217728,
}
