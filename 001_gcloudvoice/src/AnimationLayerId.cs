/// <summary>
/// Animation layer indices 0 to 3; TOTAL at 4 gives the number of layers.
/// </summary>
public enum AnimationLayerId
{
    DEFAULT = 0,
    ACTION = 1,
    STATE = 2,
    DIE = 3,
    TOTAL = 4,
}
