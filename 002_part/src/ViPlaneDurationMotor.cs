/*
 * A duration motor whose roll is SetDir's angle times _lateralSign (1000 by default). It sets
 * velocity along its stored direction when that direction equals the normalized direction to the
 * target.
 */
using System;

public class ViPlaneDurationMotor : ViDurationMotorInterface
{
	private ViFactor _lateralAngle;
	private int _lateralSign = 1000;

	public override ViFactor Roll
	{
		get
		{
			return _lateralAngle * _lateralSign;
		}
	}

	public void SetDir(ViInt3 dir, ViFactor roll)
	{
		_direction = dir;
		_lateralAngle = roll;
	}

	public override void _Update(int deltaTime, ViInt3 target)
	{
		ViInt3 dir = target - Translate;
		dir.Normalize();

		if(this._direction == dir)
		{
			_velocity = ViIntMath.Divide(_direction, _speed, 1000);
		}
		else
		{
		}
	}

}
