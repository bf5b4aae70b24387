/// <summary>
/// Progress of an activity entry: none, completed, or reward taken.
/// </summary>
public enum ActivityContentState
{
    NONE = 0,
    COMPLATED = 1,
    TAKEN = 2,
}
