/// <summary>
/// GameRoom has no client methods.
/// </summary>
public enum GameRoomClientMethod
{
    INF = 0,
    SUP = INF,
}
