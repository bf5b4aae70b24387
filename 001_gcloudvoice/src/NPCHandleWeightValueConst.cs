/// <summary>
/// Weights of the hero AI actions, highest tried first: dead above flee (8000), chase above patrol
/// (2000), and the error fallback, which always accepts, last.
/// </summary>
public enum NPCHandleWeightValueConst
{
    ERROR_BRAIN_VALUE = 0,
    IDLE_BRAIN_VALUE = 1000,
    CHASE_BRAIN_VALUE = 5000,
    DEAD_BRAIN_VALUE = 10000,
}
