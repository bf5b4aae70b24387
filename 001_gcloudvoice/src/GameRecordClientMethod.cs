/// <summary>
/// GameRecord has no client methods.
/// </summary>
public enum GameRecordClientMethod
{
    INF = 0,
    SUP = INF,
}
