/// <summary>
/// Base of the movers that carry a position along a path (ViRoute, ViDirRoute).
/// </summary>
public class ViRouteInterface
{
}
