//-----------------------------------------------------------
// 击中效果
//-----------------------------------------------------------
public class UnitHitEffec_TransportTarget : UnitHitEffect
{
    public UnitHitEffec_TransportTarget()
    {

    }

	public override void OnHitEffect()
	{
		// 1. 获得目标属性
		int direction = GetMiscValue("Direction", 0);
		int distance = GetMiscValue("Distance", 0);
		ViInt3 target = new ViInt3();
		// Reads Direction and Distance, both defaulting to 0, and asks
		// GameUnit.GetDirectionPosition for a point computed from Target and Caster.
		if (GameUnit.GetDirectionPosition((MoveDirection)direction, Target, Caster, distance, ref target))
		{
		}
	}
}
