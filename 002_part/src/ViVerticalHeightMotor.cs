/// <summary>
/// Rises at a constant velocity of 2*height/duration during the first half, then falls at the same
/// speed once the remaining time drops below half. When fewer than 10 units remain, it snaps CurPos
/// back to zero and sets End.
/// </summary>
public class ViVerticalHeightMotor : ViVerticalMotorInterface
{
	private ViInt3 _vVelocityEx = ViInt3.zero;

	public override void Start(int duration, int height)
	{
		_curPos = ViInt3.zero;

		_duration = duration;
		_halfDuration = duration/2;

		_vVelocity = ViIntMath.Divide(ViInt3.up, (long)(height*2), (long)duration);
		_vVelocityEx = ViIntMath.Divide(-ViInt3.up, (long)(height*2), (long)duration);

		_state = State.Start;
	}
	
	public override void Update(int deltaTime)
	{
		ViInt3 vVelocity = ViIntMath.Divide(_vVelocity, (long)deltaTime, 1000);

		_curPos += vVelocity;

		// Checked after moving and before subtracting, so the final call still applies one step
		// before the reset.
		if(_duration < 10)
		{
			_curPos = new ViInt3(0, 0, 0);
			_state = State.End;
			return;
		}

		_duration -= deltaTime;

		int relTime = _duration - _halfDuration;
		if(relTime < 0)
		{
			_vVelocity = _vVelocityEx;
		}
	}

}
