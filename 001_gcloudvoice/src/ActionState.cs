/// <summary>
/// Numbers action states; IS_DEAD aliases DEAD at 1, and the numbering skips 6 to 11 and 18 to 19.
/// ActionStateMask uses these numbers as bit positions.
/// </summary>
public enum ActionState
{
    FIGHT = 0,
    DEAD = 1,
    IS_DEAD = DEAD,
    MOVE = 2,
    SWOON = 3,
    SILENCE = 4,
    STEALTH = 5,
    DIS_PHYSICS_ATTACK = 12,
    DIS_PHYSICS_DAMAGED = 13,
    DIS_MAGIC_ATTACK1 = 14,
    DIS_MAGIC_ATTACK2 = 15,
    DIS_MAGIC_ATTACK3 = 16,
    DIS_MAGIC_DAMAGED = 17,
    DIS_STEALTH = 20,
    DIS_DEAD = 21,
    DIS_MOVE = 22,
    DIS_TURN = 23,
    DIS_REVIVE = 24,
    DIS_HP_RECOVER = 25,
    DIS_MP_RECOVER = 26,
    DIS_ENERGY_RECOVER = 27,
}
