//-----------------------------------------------------------
// 伤害
//-----------------------------------------------------------
public class UnitHitEffect_Damage : UnitHitEffect
{
    public UnitHitEffect_Damage()
    {

    }

	public override void OnHitEffect()
	{
		// 1. 获得值
		int casterValue = GameUnit.GetSpellValue(Caster, Level, Info.Data.ValueSet.CasterRefValue);
		int targetValue = GameUnit.GetSpellValue(Target, Level, Info.Data.ValueSet.TargetRefValue);
		int damageValue = casterValue + targetValue;
		damageValue += Property.EffectValue;

		DmgType dmgType = (DmgType)GetMiscValue("DmgType", (int)DmgType.PHYSICAL);
		// Example: caster value 80, target value 20, property bonus 10 and DmgValue 0 give 110; a
		// total of 0 or less deals nothing.
		damageValue += GetMiscValue("DmgValue", 0);
		if (damageValue > 0)
		{
			// 2. 处理伤害
			DamageStruct dmgStruct = new DamageStruct(Property.EntityID, Property.SpellID, damageValue, dmgType);
			Target.DoMagicDamage(dmgStruct, Property.MagicDmgList);
			Caster.DoMagicVampire(dmgStruct);
			// A caster whose IsSkillThree is true still deals the damage and vampire but skips the
			// energy step below.
			if (Caster.IsSkillThree())
			{
				return;
			}

			// 3. 获得能量
			HitEffectLevelStruct levelInfo = Info.Levels[Level];
			HitEnergyStruct energyInfo = levelInfo.HitEnergy;
			int energyValue = energyInfo.GetEnergyValue();
			Target.AddAttackerEnergy(Caster, energyValue);
		}
	}
}
