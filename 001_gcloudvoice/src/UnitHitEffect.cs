//-----------------------------------------------------------
// 单位击中效果积累
//-----------------------------------------------------------
public class UnitHitEffect : HitEffectInterface
{
	private GameUnit _target;
	private HitEffectProperty _property;
	private ViRefNode2<UnitHitEffect> _attachNode = new ViRefNode2<UnitHitEffect>();

	public UnitHitEffect()
    {

    }

	public GameUnit Target
	{
		get { return _target; }
	}

	public HitEffectProperty Property
	{
		get { return _property; }
	}

	public override void Destroy()
	{
		base.Destroy();
		_attachNode.Detach();
		_target = null;
	}

	public void Init(GameUnit caster, GameUnit target, HitEffectStruct info, HitEffectProperty property, int level)
	{
		_caster = caster;
		_target = target;
		_info = info;
		_level = level;
		_property = property;

		// Unlike AreaHitEffect, the delay comes from the hit data for this level, and Start waits
		// that long before OnHit.
		_delay = info.GetDelay(level);

		_attachNode.Data = this;
		// The node stays on the target's hit-effect list until OnEnd or Destroy detaches it.
		target.AddHitEffect(_attachNode);
	}

	public override void OnHandle()
	{
		// Destroy clears both, so a destroyed effect does nothing here.
		if (Info == null || Target == null)
		{
			return;
		}

		// The behaviour and its visual run only when the target's state matches ActiveState.
		if (Target.StateProperty.IsMatch(Info.ActiveState.PData))
		{
			// 行为
			OnHitEffect();

			// 效果
			if (Target.EntityControllor != null)
			{
				Target.EntityControllor.CreateHitEffect(Info.Visual.Value);
			}	
		}
	}

	public override void OnEnd()
	{
		_attachNode.Detach();
	}

	// 开始
	public virtual void OnHitEffect()
	{
	}
}
