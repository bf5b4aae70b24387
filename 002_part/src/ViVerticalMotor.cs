/// <summary>
/// Models a parabolic hop. Each Update sets the upward speed to gravity times the time left until
/// the midpoint, so the body rises, stops at half duration and falls back. When fewer than 10 units
/// remain it resets CurPos to zero and ends.
/// </summary>
public class ViVerticalMotor : ViVerticalMotorInterface
{
	private int _gravity = 9800;

	public override void Start(int duration, int height)
	{
		_curPos = ViInt3.zero;

		_duration = duration;
		_halfDuration = duration/2;

		_state = State.Start;
	}

	public override void Update(int deltaTime)
	{
		_vVelocity = ViInt3.up * (float)ViIntMath.Divide((long)_gravity * (long)(_duration - _halfDuration), (long)1000000);

		ViInt3 vVelocity = ViIntMath.Divide(_vVelocity, (long)deltaTime, 1000);

		_curPos += vVelocity;

		if(_duration < 10)
		{
			_curPos = new ViInt3(0, 0, 0);
			_state = State.End;
			return;
		}

		_duration -= deltaTime;
	}
}
