/// <summary>
/// PartyMatch adds no client methods; its ids would follow those of PartyInterface.
/// </summary>
public enum PartyMatchClientMethod
{
    INF = PartyInterfaceClientMethod.SUP,
    SUP = INF,
}
