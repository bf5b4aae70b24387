/// <summary>
/// Base for vertical hop motors: Start sets the duration and enters State.Start, and Update
/// advances CurPos. IsEnd is true whenever the state is not Start, including None before Start
/// runs.
/// </summary>
public abstract class ViVerticalMotorInterface
{
	public enum State
	{
		None,

		Start,

		End,

	}

	protected State _state;
	
	protected int _duration;
	protected int _halfDuration;

	protected ViInt3 _curPos;
	protected ViInt3 _from;
	protected ViInt3 _to;

	protected ViInt3 _hVelocity = ViInt3.zero;
	protected ViInt3 _vVelocity = ViInt3.zero;

	public abstract void Start(int duration, int height);

	public abstract void Update(int deltaTime);

	public bool IsEnd()
	{
		return _state != State.Start;
	}

	public ViInt3 CurPos
	{
		get
		{
			return _curPos;
		}
	}
}
