/// <summary>
/// Unit events the AI listens to (AIControl).
/// </summary>
public enum UnitEventCode
{
    UNIT_EVENT_MOVE_END = (int)UnitEvent.Move_End,
    UNIT_EVENT_ATTACK_START = (int)UnitEvent.Attack_Start,
    UNIT_EVENT_ATTACK_END = (int)UnitEvent.Attack_End,
    UNIT_EVENT_ATTACK_CRITIACL = (int)UnitEvent.Attack_Critiacl,
    UNIT_EVENT_DMGED = (int)UnitEvent.Dmged,
    UNIT_EVENT_ALIVE = (int)UnitEvent.Revival,
}
