//-----------------------------------------------------------
// 击中效果
//-----------------------------------------------------------
public class UnitHitEffec_ChargeTarget : UnitHitEffect
{
    public UnitHitEffec_ChargeTarget()
    {

    }

	/// <summary>
	/// Overrides OnHandle rather than OnHitEffect, so it runs without UnitHitEffect's ActiveState
	/// check and visual.
	/// </summary>
	public override void OnHandle()
	{
		// 1. 获得目标属性
		int direction = GetMiscValue("Dir", 0);
		int dist = GetMiscValue("Dist", 0);
		int speed = GetMiscValue("Speed", 0);

		ViInt3 target = new ViInt3();
		if (GameUnit.GetDirectionPosition((MoveDirection)direction, Target, Caster, dist, ref target))
		{
			int publicSpeed = ViMathDefine.Max(speed, 1000);
			int length = ViMath2D.Length(Target.Position, target);
			// Example: length 3000 at speed 1500 gives 2000; multiplying in long keeps length
			// times 1000 from overflowing int.
			int timeLength = (int)ViIntMath.Divide(length * 1000L, (long)publicSpeed);

			Target.ChargeTo(target, 0, timeLength);
		}
	}
}
