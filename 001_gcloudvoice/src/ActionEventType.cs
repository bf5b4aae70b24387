/// <summary>
/// Unit event a building's view listens to.
/// </summary>
public enum ActionEventType
{
    AET_Action_Attack = (int)UnitEvent.Attack_Start,
}
