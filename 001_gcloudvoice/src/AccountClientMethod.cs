/// <summary>
/// Numbers client account methods 0 to 4; SUP at 5 sits one past the last.
/// </summary>
public enum AccountClientMethod
{
    INF = 0,
    METHOD_0_OnRoleName = 0,
    METHOD_1_OnCreateResult = 1,
    METHOD_2_OnIndulgeWarning = 2,
    METHOD_3_UpdateLoginContent = 3,
    METHOD_4_ContainReserveWord = 4,
    SUP = 5,
}
