/// <summary>
/// Per-route movement state: queued route nodes, flee and arrive radii, previous and current
/// positions, the next node, an optional arrive-position provider, a direction and end callbacks.
/// ClearState drops the next node and sets the previous position to the current one. Reset also
/// zeroes the arrive radius, drops the provider, sets the flee radius to int.MaxValue and clears
/// callbacks, but leaves the node list and current position untouched.
/// </summary>
public class RouteData
{
    public ViDoubleLink2<ViRouteNode> _nodes = new ViDoubleLink2<ViRouteNode>();

	public int _fleeRadius;
    public int _arriveRadius;
    public ViInt3 _prePos = new ViInt3();
	public ViInt3 _currentPos = new ViInt3();
    public ViRouteNode _nextNode = null;
    public ViProvider<ViInt3> _arrivePos = null;
    public ViInt3 _dir = new ViInt3();
    public ViEventAsynList _endCallbackList = new ViEventAsynList();

	public void ClearState()
	{
		_nextNode =  null;
        _prePos = _currentPos;
	}

	public void Reset()
    {
        _arriveRadius = 0;
        _arrivePos = null;
		_fleeRadius = int.MaxValue;
		ClearState();
		_endCallbackList.Clear();
    }
}
