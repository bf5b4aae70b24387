/// <summary>
/// Mask bits of the hero AI actions; an event resets the AI only when it touches the running one.
/// </summary>
public enum BrainMaskConst
{
    IDLE = 1,
    CHASE = 1 << 1,
    FLEE = 1 << 2,
    ERROR = 1 << 3,
}
