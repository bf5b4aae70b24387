/// <summary>
/// Builds the hit effect object that matches info.Template. AREA returns an AreaHitEffect placed at
/// target.Position and added to its static list; each listed unit template creates the matching
/// UnitHitEffect subclass and initializes it against target.Entity, which registers it on that
/// unit. RADIATE, and any template without a case, yields null, so callers must check the result.
/// Creation schedules nothing; the returned object still needs Start.
/// </summary>
public class HitEffectManager
{
	// 创建击中效果
	public static HitEffectInterface CreateHitEffect(GameUnit caster, ApplyTarget target, HitEffectStruct info, HitEffectProperty property, int level)
	{
		// 范围
		if (info.Template == (int)HitEffectTemplate.AREA)
		{
			AreaHitEffect hitEffect = new AreaHitEffect();
			hitEffect.Init(caster, target.Position, info, property, level);
			return hitEffect;
		}

		UnitHitEffect hitEffectObj = null;
		switch ((HitEffectTemplate)info.Template)
		{
			// 基础
			case HitEffectTemplate.BASE:
				{
					hitEffectObj = new UnitHitEffect_Base();
					break;
				}

			// 伤害
			case HitEffectTemplate.DAMAGE:
				{
					hitEffectObj = new UnitHitEffect_Damage();
					break;
				}

			// 关闭光环
			case HitEffectTemplate.CLOSE_AURA_BYTYPE:
				{
					hitEffectObj = new UnitHitEffect_CloseAuraByType();
					break;
				}

			// 关闭光环
			case HitEffectTemplate.CLOSE_AURA_BYSIGN:
				{
					hitEffectObj = new UnitHitEffect_CloseAuraBySign();
					break;
				}

			// 吸取对方
			case HitEffectTemplate.TRANSIT_ATTR:
				{
					hitEffectObj = new UnitHitEffec_TransitProperty();
					break;
				}

			// 传送到Caster旁
			case HitEffectTemplate.TRANSPORT_TARGET:
				{
					hitEffectObj = new UnitHitEffec_TransportTarget();
					break;
				}

			// 定向冲锋到Caster旁
			case HitEffectTemplate.CHARGE_TARGET:
				{
					hitEffectObj = new UnitHitEffec_ChargeTarget();
					break;
				}

			case HitEffectTemplate.RADIATE:	// 辐射模式，目前是所有模式没处理
			case HitEffectTemplate.AREA:	// 采用专用事件群处理必须自己单独处理
				break;
		}

		if (hitEffectObj != null)
		{
			hitEffectObj.Init(caster, target.Entity, info, property, level);
		}
		return hitEffectObj;
	}
}
