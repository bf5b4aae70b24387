/// <summary>
/// Center and client method-id ranges, each empty because SUP equals INF.
/// </summary>
public enum PlayerGuildCenterMethod
{
    INF = 0,
    SUP = INF,
}

public enum PlayerGuildClientMethod
{
    INF = 0,
    SUP = INF,
}
