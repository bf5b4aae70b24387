/// <summary>
/// One way point of a route.
/// </summary>
public class ViRouteNode
{
	public ViInt3 Position;

	public ViRouteNode()
	{
	}
}
