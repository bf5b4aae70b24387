/// <summary>
/// Events the unit states listen to. GE_EMERGE is raised by a detector (Detector.Event.Emerge); the
/// others are unit events: a move starts or ends, an attack ends, the unit stops for good (dies).
/// </summary>
public enum GameUnitEvent
{
    GE_EMERGE = (int)Detector.Event.Emerge,
    GE_MOVING = (int)UnitEvent.Move_Start,
    GE_MOVE_END = (int)UnitEvent.Move_End,
    GE_ATTACK = (int)UnitEvent.Attack_End,
    GE_STOP = (int)UnitEvent.Death,
}
