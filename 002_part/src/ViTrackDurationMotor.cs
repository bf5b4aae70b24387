/*
 * Homing duration motor: each step re-aims velocity at the target's current position, scaled by
 * the speed the base derives from remaining distance and duration.
 */
using System;

public class ViTrackDurationMotor : ViDurationMotorInterface
{
	public override void Start()
	{
		base.Start();

		if(Target != null)
		{
			ViInt3 end = Target.Value;
			ViInt3 dir = end - Translate;
			dir.Normalize();

			this._direction = dir;
		}
	}

	public override void _Update(int deltaTime, ViInt3 target)
	{
		ViInt3 dir = target - Translate;
		dir.Normalize();

		_velocity = ViIntMath.Divide(dir, (long)_speed, 1000);
		_direction = dir;
	}
}
