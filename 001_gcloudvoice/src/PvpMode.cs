/// <summary>
/// Match mode of a party match (PlayerCenterInvoker.CreatePartyMatch / SetPartyMatchSpace).
/// </summary>
public enum PvpMode
{
    PVEPrimary = 0,
}
