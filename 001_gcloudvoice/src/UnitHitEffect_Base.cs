//-----------------------------------------------------------
// 击中效果
//-----------------------------------------------------------
public class UnitHitEffect_Base : UnitHitEffect
{
    public UnitHitEffect_Base()
    {

    }

	public override void OnHitEffect()
	{
		// 1. 获得目标属性
		int propIndex = Info.Data.ValueSet.Type;
		// NONE means there is no property to change.
		if (propIndex == (int)UnitProperty.NONE)
		{
			return;
		}

		// 2. 获得值
		int value = Info.GetValue(Level);
		value += GameUnit.GetSpellValue(Target, Level, Info.Data.ValueSet.TargetRefValue);
		value += Property.EffectValue;
		// Example: level value 100, target-based value 20 and property bonus 5 give 125, applied
		// to the property named by ValueSet.Type.
		Target.ModifyProperty(propIndex, value);
	}
}
