/// <summary>
/// Method ids run from INF up to SUP minus one; here 0 to 1.
/// </summary>
public enum PartyInterfaceClientMethod
{
    INF = 0,
    METHOD_0_OnDisband = INF,
    METHOD_1_OnChat,
    SUP,
}
