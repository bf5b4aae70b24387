/// <summary>
/// How a summoned unit follows its owner: FOLLOWER repeats the owner's commands, FREE does not.
/// </summary>
public enum FollowerType
{
    FOLLOWER,
    FREE,
}
