/// <summary>
/// Numbers client player methods 0 to 2; SUP at 3 is one past the last.
/// </summary>
public enum CellPlayerClientMethod
{
    INF = 0,
    METHOD_0_OnPing = 0,
    METHOD_1_OnEnterGame = 1,
    METHOD_2_OnLeaveGame = 2,
    SUP = 3,
}
