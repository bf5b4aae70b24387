/*
 * Drives one castable skill on top of SpellInterface's timed phases, taking its data, level and
 * costs from a SkillSlot. Init binds the slot and caster and turns the slot's cast times into
 * phase lengths; Spell then gates on IsSpell, which needs a non-passive spell, no front swing in
 * progress, no cooldown and a passing Check. At the cast point OnCast checks again, pays mana and
 * energy, starts the slot cooldown, creates and starts a spell handle, and clears the slot's
 * modifiers. The static checks let callers test a slot without a SkillSpell instance.
 */
using System;

//-----------------------------------------------------------
// 技能释放器
//-----------------------------------------------------------
public class SkillSpell : SpellInterface, ViDeletableInterface
{
	/// <summary>
	/// Global switch read by SkillSlot.StartCooling; when true, every cooldown becomes 500.
	/// </summary>
	public static bool CancelCD = false;

	private SkillSlot _slot;		// 技能信息

	public SkillSpell()
    {

    }

	// 得到技能数据
	public SpellStruct Info
	{
		get { return _slot.Info; }
	}

	public int Level
	{
		get { return _slot.Level; }
	}

	public int LevelIdx
	{
		get { return _slot.LevelIdx; }
	}

	public SkillSlot Slot
	{
		get { return _slot; }
	}

	public void Init(GameUnit entity, SkillSlot slot)
	{
		_slot = slot;
		_slot.SetCaster(entity);

		// 1. 释放相关参数
		SpellProcStruct procInfo = Info.Proc;
		Init(entity);
		// Phase lengths are scaled by _speed as it stands at this call.
		Set(procInfo.CastTime1, procInfo.CastTime2, procInfo.CastEndTime, procInfo.WaitTime);
	}


	public override void Destroy()
	{
		base.Destroy();
	}

	// 取消释放
	protected override void OnCancel()
	{
		Clear();

		// Clear leaves _timeEndNode attached, so cancelling detaches it here to keep OnEnd from
		// firing afterwards.
		_timeEndNode.Detach();
	}


	// 是否可以释放
	protected override bool IsSpell()
	{
		//--------------------------------------------------
		// 0. 判断是否被动技能
		//--------------------------------------------------
		if (SpellStruct.IsPassivity(Info.Proc.Type.Value))
		{
			return false;
		}

		//--------------------------------------------------
		// 1. 判定是否可打断
		//--------------------------------------------------
		if (!IsBreak())
		{
			return false;
		}

		//--------------------------------------------------
		// 2. 判定是否冷却中
		//--------------------------------------------------
		if (IsCooling())
		{
			return false;
		}

		//--------------------------------------------------
		// 3. 检查消耗是否满足
		//--------------------------------------------------
		if (!Check())
		{
			return false;
		}
		return true;
	}


	// 真正开始
	protected override void OnSpell()
	{
		_spellEffect = SpellEntity.EntityControllor.CreateSpellEffect(Info.Visual.Value, _defaultSpeed);
	}

	// 施法
	protected override void OnCast()
	{
		// 0. 通知技能准备结束
		SpellEntity.OnSpellCast();

		// 1. 检查消耗
		if (!Check())
		{
			// Resources, target or range may have changed during the front swing, so a failed
			// check here cancels before anything is paid.
			Cancel();
			return;
		}

		// 2. 支付费用
		CostPower();
		CostEnergy();

		// 3. 开始冷却
		StartCoolTime();

		// 4. 处理伤害
		SpellHandleInterface handle = SpellHandleManager.Create(_slot, SpellEntity, Target);
		// Registering the handle on the slot lets SkillSlot.CloseHandle end it later.
		_slot.SetHandle(handle);
		handle.Start();

		// 5. 通知施法者技能发射！
		SpellEntity.EventHandler.Notify((int)GameEventID.ENTITY_SPELLBEING, null);
		
		// 6.清理技能结算槽
		_slot.Clear();
	}

	// 默认结束
	protected override void OnEnd()
	{
		// 1. 清理数据
		Clear();

		// 2. 执行预输入
		if (EntityManage.Instance.IsControlPlayer(SpellEntity) && (int)Info.Proc.InputCache == (int)SpellCacheType.TYPE_OFF)
		{
			// Cached input runs only for the locally controlled unit, and only when the spell's
			// InputCache setting equals TYPE_OFF.
			PlayerController.Instance.CacheContain.Exec();
		}
	}

	// 是否技能三
	public bool IsSkillThree()
	{
		return _slot != null && _slot.IsSkillThree();
	}

	public override bool IsCooling()
	{
		return _slot.IsCooling();
	}

	// 开始冷却时间
	void StartCoolTime()
	{
		_slot.StartCooling();
	}

	// 扣除消耗
	void CostPower()
	{
		int costValue = _slot.GetCostValue();
		if (costValue > 0)
		{
			// Only a positive cost is deducted, as a negative change to the cost property.
			SpellEntity.ModifyProperty(_slot.GetCostType(), -1 * costValue);
		}
	}

	// 扣除能量
	void CostEnergy()
	{
		int costValue = _slot.GetCostEnergy();
		if (costValue > 0)
		{
			SpellEntity.ModifyProperty(_slot.GetCostEnergyType(), -1 * costValue);
		}
	}

	// --------------------------------------------------------------------
	// --------------------------------------------------------------------
	public static bool IsCanCastSpell(GameUnit entity, SkillSlot slot)
	{
		//--------------------------------------------------
		// 1. 等级要求
		//--------------------------------------------------
		if (slot.Level <= 0)
		{
			// A slot at level 0 or below cannot be cast.
			return false;
		}

		//--------------------------------------------------
		// 2. 冷却检查
		//--------------------------------------------------
		if (slot.IsCooling())
		{
			return false;
		}
		
		//--------------------------------------------------
		// 3. 法力检查
		//--------------------------------------------------
		if (!CheckPower(entity, slot))
		{
			return false;
		}

		//--------------------------------------------------
		// 4. 能量检查
		//--------------------------------------------------
		if (!CheckEnergy(entity, slot))
		{
			return false;
		}

		return true;
	}

	// 检查
	public static bool CheckPower(GameUnit entity, SkillSlot slot)
	{
		int value = slot.GetCostValue();
		int entityValue = entity.GetProperty(slot.GetCostType());
		// GetCostValue is already clamped at zero, so a zero cost passes even when the property is
		// 0.
		return entityValue >= value;
	}

	// 检测能量
	public static bool CheckEnergy(GameUnit entity, SkillSlot slot)
	{
		int value = slot.GetCostEnergy();
		return entity.GetProperty(slot.GetCostEnergyType()) >= value;
	}

	// 检查条件
	public static bool CheckCondition(GameUnit entity, StateConditionStruct stateCondition,ViStaticArray < UnitValueRange > valuecondition)
	{
		for (int i = 0; i < valuecondition.Length; i++)
		{
			UnitValueRange condition = valuecondition[i];
			if (condition.IsEmpty())
			{
				// Empty ranges impose nothing; any non-empty range the entity fails to match
				// rejects at once.
				continue;
			}
			if (!entity.IsMatch(condition))
			{
				return false;
			}
		}
		if (entity.IsMatch(stateCondition))
			return true;
		return true ;
	}

	// 判断范围是否满足
	public bool CheckRange(ViInt3 casterPos, int casterBodyRadius, ViInt3 targetPos, int targetBodyRadius, SpellRangeStruct range)
	{
		// Example: range 500 at LevelIdx with radii 50 and 30 gives 580; a 2D distance of 570
		// passes and 590 fails.
		int tValue = range.GetValue(LevelIdx) + casterBodyRadius + targetBodyRadius;
		return tValue >= ViMath2D.Length(casterPos, targetPos);
	}

	// 检查施法者条件
	public bool CheckCaster()
	{
		// 1. 能量检查
		if (!CheckEnergy(SpellEntity, _slot))
		{
			return false;
		}
		// 2. 法力检查
		if (!CheckPower(SpellEntity, _slot))
		{
			return false;
		}
		// 3. 条件检查
		SpellConditionStruct conditionInfo = Info.Proc.CasterCondition;
		if (!CheckCondition(SpellEntity, conditionInfo.State, conditionInfo.Condition))
		{
			return false;
		}

		return true;
	}

	// 检查指向单位条件
	public bool CheckTarget(GameUnit target)
	{
		// 1. 关系检查
		if (!SpellEntity.IsMatch(Info.Proc.FocusTargetMask.Value, target))
		{
			return false;
		}
		// 2. 条件检查
		SpellConditionStruct condionInfo = Info.Proc.FocusCondition;
		if (!CheckCondition(target, condionInfo.State, condionInfo.Condition))
		{
			return false;
		}
		// 3. 距离检查
		if (!CheckRange(SpellEntity.Position, SpellEntity.BodyRadius, target.Position, target.BodyRadius, Info.Proc.Range))
		{
			return false;
		}
		return true;
	}

	// 判定技能释放条件
	public bool Check()
	{
		//--------------------------------------------------
		// 1. 如果技能不存在默认通过
		//--------------------------------------------------
		if (Info == null)
		{
			// With no spell data the check passes by default.
			return true;
		}

		//--------------------------------------------------
		// 2. 判断施法者是否能释放技能
		//--------------------------------------------------
		if (!CheckCaster())
		{
			return false;
		}

		//--------------------------------------------------
		// 3. 判断要施放的目标是否满足条件
		//--------------------------------------------------
		// 目标满足地表类型判定
		if (!Target.IsMatchGround())
		{
			// 如果目标是自己
			if (SpellEntity == Target.Entity)
			{
				// A self target skips the condition and range checks; only the SELF bit of
				// FocusTargetMask decides.
				return Info.Proc.FocusTargetMask.HasAny((int)SelectEntityRelation.SELF);
			}
			return CheckTarget(Target.Entity);
		}

		if (Info.Proc.FocusTargetMask.HasAny((int)SelectEntityRelation.POS))
		{
			// A ground target needs the POS bit and is measured with a target radius of 0.
			return CheckRange(SpellEntity.Position, SpellEntity.BodyRadius, Target.Position, 0, Info.Proc.Range);
		}

		// A ground target on a spell without the POS bit fails.
		return false;
	}
}
