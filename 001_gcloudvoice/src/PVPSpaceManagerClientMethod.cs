/// <summary>
/// PVPSpaceManager has no client methods.
/// </summary>
public enum PVPSpaceManagerClientMethod
{
    INF = 0,
    SUP = INF,
}
