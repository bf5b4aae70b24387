/// <summary>
/// Method ids run from INF up to SUP minus one; here 0 to 3.
/// </summary>
public enum GlobalClientMethod
{
    INF = 0,
    METHOD_0_StartGame = INF,
    METHOD_1_UpdateTime,
    METHOD_2_OnPing,
    METHOD_3_OnLoginResult,
    SUP,
}
