/// <summary>
/// Activity state: NONE at zero and CLOSE at one.
/// </summary>
public enum ActivityState
{
    NONE = 0,
    CLOSE = 1,
}
