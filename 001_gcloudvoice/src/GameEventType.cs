/// <summary>
/// Unit event the tutorial's kill mission listens to.
/// </summary>
public enum GameEventType
{
    GAME_EVENT_ENTITY_DEATH = (int)UnitEvent.Death,
}
