/// <summary>
/// Presence of a friend, as the server's friend property sends it.
/// </summary>
public enum FriendState
{
    OffLine = 0,
    OnLine,
    Fight,
}
