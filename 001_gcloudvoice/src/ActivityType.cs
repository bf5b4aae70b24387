/// <summary>
/// Activity kinds: NONE at zero and ACCUMULATE at one.
/// </summary>
public enum ActivityType
{
    NONE = 0,
    ACCUMULATE = 1,
}
