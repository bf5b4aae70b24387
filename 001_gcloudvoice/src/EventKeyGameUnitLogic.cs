/// <summary>
/// Unit event the attack hint listens to.
/// </summary>
public enum EventKeyGameUnitLogic
{
    Dead = (int)UnitEvent.Death,
}
