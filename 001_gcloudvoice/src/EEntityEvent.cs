/// <summary>
/// Unit event the AI agent raises when its own route ends.
/// </summary>
public enum EEntityEvent
{
    MoveEnd = (int)UnitEvent.Move_End,
}
