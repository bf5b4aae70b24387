/*
 * Arcs a translate toward the target. Horizontal velocity points along the flat direction to the
 * target at _speed, and vertical velocity and gravity are solved so the height is matched when the
 * horizontal distance is covered. Start sets the launch speed, and each step re-solves gravity for
 * the remaining arc.
 */
using System;
using System.Linq;
using System.Text;

public class ViGravityMotor : ViMotorInterface
{
	public override void Start()
	{
		base.Start();

		ViInt3 target = _target.Value;
		ViInt3 dir = target - _translate;
		dir.y = 0;
		dir.Normalize();

		_velocity.x = ViIntMath.Divide(dir.x * _speed, 1000);
		_velocity.z = ViIntMath.Divide(dir.z * _speed, 1000);

        // 有垂直速度 : 算公式
		if(_gravity != 0)
		{
			float distH = ViMath2D.Length(ViInt.Convert(target.x), ViInt.Convert(target.z), ViInt.Convert(_translate.x), ViInt.Convert(_translate.z));
			float height = ViInt.Convert(target.y - _translate.y);

			// Floored at 0.001 so the divisions below never use a zero flight time.
			float t12 = distH / ViInt.Convert(_speed);

			t12 = ViMathDefine.Max(t12, 0.001f);
	
			// vy = h/t + g*t/2 is the launch speed that reaches height h after time t under
			// gravity g; for h = 0 this is g*t/2.
			float initV = height/ViInt.Convert(_gravity) / t12;
			float maxTime = t12 * 0.5f + initV;

			_velocity.y = (int)(maxTime * _gravity);

		}
		
		_direction = _velocity;
		_direction.Normalize();
	}

	public override void _Update(int deltaTime, ViInt3 target)
	{
		ViInt3 end = _target.Value;
		ViInt3 dir = end - _translate;
		dir.y = 0;
		dir.Normalize();

		_velocity.x = ViIntMath.Divide(dir.x * _speed, 1000);
		_velocity.z = ViIntMath.Divide(dir.z * _speed, 1000);

		// 有垂直速度 : 重新计算垂直加速度

		if(Gravity != 0)
		{
			float distH = ViMath2D.Length(ViInt.Convert(end.x),		ViInt.Convert(end.z),		ViInt.Convert(_translate.x), 	ViInt.Convert(_translate.z));
			int height = end.y - _translate.y;

			float t12 = distH / ViInt.Convert(_speed);
			t12 = ViMathDefine.Max(t12, 0.001f);
			
			// Solving h = vy*t - g*t*t/2 for g re-fits gravity to the current vertical speed. The
			// clamp allows down to -GRAVITY, unlike the Gravity setter's floor of 0.
			_gravity = (int)(-2 * (height / (t12 * t12) - _velocity.y/t12));
			
			_gravity = ViMathDefine.Clamp(_gravity, -ViMotorInterface.GRAVITY, 5 * ViMotorInterface.GRAVITY);

			_velocity.y -= (int)ViInt.Convert(Gravity * deltaTime);
		}
		
		_direction = _velocity;
		_direction.Normalize();
	}
}
