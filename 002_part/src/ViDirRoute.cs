/// <summary>
/// Moves a position in a straight line along a heading that is re-read from a yaw provider on every
/// step. Start must run before Update, because Update reads the provider and it is null until then.
/// Each Update rotates the yaw into a direction and adds direction × spd × deltaTime / 1000000 to
/// the position. If IsBlockCallback reports that the new point is blocked, the position stays put
/// and Update returns false. The Active flag is only stored and is never checked by Update.
/// </summary>
public class ViDirRoute : ViRouteInterface
{
	public delegate bool IsBlockDelegate(ViInt3 pos);

	private bool _active = false;
	public ViInt3 _dir = new ViInt3();
	public ViInt3 _currentPos = new ViInt3();
	private int _yaw = 0;
	private ViProvider<int> _dirProvider = null;
	public IsBlockDelegate IsBlockCallback = null;

	public ViDirRoute()
	{
	}

	public int Yaw{get{return _yaw;}}
	public bool Active{get{return _active;} set{ _active = value;}}
	public ViInt3 Position{get{return _currentPos;}}
	public ViInt3 Direction{get{return _dir;}}
	
	void UpdateDir()
	{
		_yaw = _dirProvider.Value;
		ViGeographicObject.RotateY(_yaw, out _dir);
	}

	public void Start(ViInt3 pos, ViProvider<int> dirProvider)
	{
		_currentPos = pos;
		_dirProvider = dirProvider;
		UpdateDir ();
	}

	public bool Update(int deltaTime, int spd)
	{
		UpdateDir();
		ViInt3 delta = ViIntMath.Divide(_dir, (long)spd * deltaTime , 1000000);
		ViInt3 next = _currentPos + delta;

		if(IsBlockCallback != null && IsBlockCallback(next))
		{
			return false;
		}

		_currentPos = next;
		return true;
	}
}
