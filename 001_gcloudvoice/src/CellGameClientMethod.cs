/// <summary>
/// Numbers client-side game methods 0 to 7, from OnReady through OnCheckSync; SUP at 8 is one past
/// the last.
/// </summary>
public enum CellGameClientMethod
{
    INF = 0,
    METHOD_0_OnReady = 0,
    METHOD_1_OnStart = 1,
    METHOD_2_OnTick = 2,
    METHOD_3_OnTick = 3,
    METHOD_4_OnPause = 4,
    METHOD_5_OnContinue = 5,
    METHOD_6_OnEnd = 6,
    METHOD_7_OnCheckSync = 7,
    SUP = 8,
}
