//-----------------------------------------------------------
// 击中效果
//-----------------------------------------------------------
public class UnitHitEffec_TransitProperty : UnitHitEffect
{
    public UnitHitEffec_TransitProperty()
    {

    }

	public override void OnHitEffect()
	{
		// 1. 获得目标属性
		int propIndex = Info.Data.ValueSet.Type;
		// A NONE property type means there is nothing to move.
		if (propIndex == (int)UnitProperty.NONE)
		{
			return;
		}

		// 2. 获得值
		int value = Info.GetValue(Level);
		value += GameUnit.GetSpellValue(Target, Level, Info.Data.ValueSet.TargetRefValue);
		value += Property.EffectValue;

		// 3. 吸走属性
		int realValue = Target.ModifyProperty(propIndex, value);
		// The caster receives whatever amount the target's ModifyProperty returns, applied to the
		// same property index.
		Caster.ModifyProperty(propIndex, realValue);
	}
}
