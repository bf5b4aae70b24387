/// <summary>
/// Numbers cell-side player methods 0 to 4; SUP at 5 is one past the last.
/// </summary>
public enum CellPlayerCellMethod
{
    INF = 0,
    METHOD_0_EnterGame = 0,
    METHOD_1_LeaveGame = 1,
    METHOD_2_SelectHero = 2,
    METHOD_3_ReadyGame = 3,
    METHOD_4_UpdateLoadProgress = 4,
    SUP = 5,
}
