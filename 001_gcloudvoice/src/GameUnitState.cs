/// <summary>
/// Ids of the unit state machine's states (GameUnit.FSMState). SpellState (5) and SwoonState (11)
/// use the bare numbers. STATE_STOP has no state of its own: a unit that was stopped.
/// </summary>
public static class GameUnitState
{
    public const int STATE_IDLE = 1;
    public const int STATE_MOVE = 2;
    public const int STATE_ATTACK = 3;
    public const int STATE_ATTACK_ENTITY = 4;
    public const int STATE_SPELL = 5;
    public const int STATE_TO_DEATH = 6;
    public const int STATE_HOLD = 7;
    public const int STATE_CHARGE = 8;
    public const int STATE_GOHOME = 9;
    public const int STATE_PATROL = 10;
    public const int STATE_SWOON = 11;
    public const int STATE_BLOWUP = 12;
    public const int STATE_STOP = 13;

    public const int MOVING = STATE_MOVE;
}
