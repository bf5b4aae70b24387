/// <summary>
/// Enumerates AI behaviour states, numbered from Wait at zero through Dead at eight.
/// </summary>
public enum AIStateMode
{
    Wait = 0,
    Patrol = 1,
    Attack = 2,
    RandomMove = 3,
    RetreatMove = 4,
    LeaveBuilding = 5,
    GoHome = 6,
    MoveToPosition = 7,
    Dead = 8,
}
