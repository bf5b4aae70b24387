/*
 * Holds one skill slot's state for a caster: the current SpellStruct, its level, and additive cost
 * and cooldown modifiers. Per-level data is read at LevelIdx, and each cost or cooldown getter
 * adds the matching modifier and clamps the result at zero. SkillSpell reads these getters when it
 * checks and pays for a cast, starts the cooldown here, registers its spell handle in Handles, and
 * then calls Clear, so the modifiers last for one cast.
 */
using System;

// 技能槽
public class SkillSlot
{
	/// <summary>
	/// Alternate SpellStruct entries that ResetInfo can switch to; only the array constructor sets
	/// them, and it starts from entry 0.
	/// </summary>
	private ViForeignKeyStruct<SpellStruct>[]	_infos;							// 基础数据

	public GameUnit								Caster;							// 施法者
	public SpellStruct							Info;							// 实际数据
	public int									Index;							// 类型索引
	public int									Level;							// 等级
	public int									Count;							// 次数
	public int									CostValue;						// 消耗法力值
	public int									CostEnergyValue;				// 消耗能量值
	public int									CoolingTime;					// 冷却时间

	public ViTimeNode1							CoolTimeNode = new ViTimeNode1();
	public ViTimeNode1							LastTimeNode = new ViTimeNode1();
	private CoolingEventNotify					_coolingHelper;					// 冷却会话

	public ViRefList2<SpellHandleInterface>		Handles = new ViRefList2<SpellHandleInterface>();

	public SkillSlot(int index, SpellStruct info) { Init(index, info); }
	public SkillSlot(int index, ViForeignKeyStruct<SpellStruct>[] infos)
	{
		_infos = infos;
		Init(index, _infos[0]);
	}

	private void Init(int index, SpellStruct info)
	{
		Index = index;
		Info = info;
		Level = 0;
		Count = 0;
		CostValue = 0;
		CostEnergyValue = 0;
		CoolingTime = 0;
		_coolingHelper = new CoolingEventNotify(this);
	}

	// 技能设置施法者
	public void SetCaster(GameUnit caster)
	{ 
		Caster = caster; 
	}

	// 重置原来的数据
	public void ResetInfo(int newIdx)
	{
		// The swap happens only for an index below the array length whose entry has data;
		// otherwise Info stays as it is.
		if (newIdx < _infos.Length && _infos[newIdx].PData != null)
			Info = _infos[newIdx];
	}

	// 清理数据
	public void Clear()
	{
		CostValue = 0;
		CostEnergyValue = 0;
		CoolingTime = 0;
	}

	// 得到技能施法范围
	public int Range()
	{
		return Info.Proc.Range.Value[LevelIdx];
	}

	// 是否能指向自己
	public bool IsSelf()
	{
		return ViMask32.HasAny((int)Info.Proc.FocusTargetMask, (int)SelectEntityRelation.SELF);
	}

	// 是否能指向地面
	public bool IsGround()
	{
		return ViMask32.HasAny((int)Info.Proc.FocusTargetMask, (int)SelectEntityRelation.POS);
	}

	// 获得影响范围
	public AreaStruct GetArea()
	{
		return new AreaStruct
		{
			Type = Info.Effect[0].Selector.TargetEffectType,
			MinRange = Info.Levels[LevelIdx].Selector[0].TargetEffectValue.MinRange,
			MaxRange = Info.Levels[LevelIdx].Selector[0].TargetEffectValue.MaxRange,
		};
	}

	// 影响对象
	public int GetTargetMask()
	{
		return Info.Effect[0].Selector.TargetMask;
	}

	// 忽略对象
	public int GetIgnoreNatureMask()
	{
		return Info.Effect[0].Selector.NatureIgnoreMask;
	}

	// 升级操作
	public bool Upgrade()
	{
		// The cap is the lower of LEVEL_MAX and the spell's own MaxLevel; with MaxLevel 3, Level
		// goes 0, 1, 2, 3 and the fourth call returns false.
		int maxLevel = ViMathDefine.Min((int)SpellStruct.LEVEL_MAX, Info.MaxLevel);
		if (Level >= maxLevel)
		{
			return false;
		}

		// 1. 升级
		Level++;
		return true;
	}

	// 设置消耗法力值
	public void ModifyCostValue(int value)
	{
		CostValue += value;
	}

	// 设置消耗能量值
	public void ModifyCostEnergyValue(int value)
	{
		CostEnergyValue += value;
	}

	// 设置冷却时间
	public void ModifyCoolTime(int value)
	{
		CoolingTime += value;
	}

	// 获得消耗类型
	public int GetCostType()
	{
		int type = Info.Proc.CostValue.Type;
		if (type == (int)UnitProperty.NONE)
		{
			return (int)UnitProperty.MAGIC_VALUE;
		}
		return type;
	}

	// 获得能量消耗类型
	public int GetCostEnergyType()
	{
		int type = Info.Proc.CostEnergy.Type;
		if (type == (int)UnitProperty.NONE)
		{
			return (int)UnitProperty.SKILL_ENERGY;
		}
		return type;
	}

	public int GetCostValue()
	{
		int value = Info.Proc.CostValue.GetValue(LevelIdx);
		// Example: base cost 50 with CostValue -80 gives -30, clamped to 0, so nothing is charged.
		return ViMathDefine.Max(0, value + CostValue);
	}

	// 获得能量消耗值
	public int GetCostEnergy()
	{
		int value = Info.Proc.CostEnergy.GetValue(LevelIdx);
		return ViMathDefine.Max(0, value + CostEnergyValue);
	}

	// 获得冷却时间
	public int GetCoolTime()
	{
		int time = Info.Proc.CoolTime.GetValue(LevelIdx);
		return ViMathDefine.Max(0, time + CoolingTime);
	}

	// 开始冷却
	public void StartCooling()
	{
		int time = GetCoolTime();
		// The CancelCD switch replaces any computed cooldown with 500.
		if (SkillSpell.CancelCD) time = 500;
		// With zero time no timer is set, so IsCooling stays false, but the notify below still
		// reports 0.
		if (time > 0)
		{
			LogicTimer.Instance.SetTime(CoolTimeNode, time, _coolingHelper.CoolingDoneCallback);
		}
		_coolingHelper.Notify(Caster, time);
	}

    public void ChangeSkill(SpellStruct newInfo)
    {
        if (newInfo == null)
            return;
        Info = newInfo;
        // Caster must already be set through SetCaster, since the change event is raised on its
        // EventHandler.
        Caster.EventHandler.Notify((int)GameEventID.ENTITY_SPELLCHANGE, new SpellChangeEventParam(Index, Info.ID));
    }

	public bool IsSkillThree()
	{
		return Index == 3;
	}

	// 是否冷却中
	public bool IsCooling()
	{
		// Cooling lasts exactly as long as CoolTimeNode is attached to the timer.
		return CoolTimeNode.IsAttach();
	}

	// 增加技能句柄
	public void SetHandle(SpellHandleInterface handle)
	{
		Handles.Push(handle.Node);
	}

	// 关闭句柄
	public void CloseHandle()
	{
		Handles.BeginIterator();
		while (!Handles.IsEnd())
		{
			SpellHandleInterface handle = Handles.CurrentNode.Data;
			// The handle is read and the iterator advanced first, because End may detach its node
			// from Handles.
			Handles.Next();

			if (handle == null)
			{
				continue;
			}
			handle.End();
		}
		Handles.ClearAndClearContent();
	}

	public int LevelIdx
	{
		// Level 0 and Level 1 both map to index 0, and Level 3 maps to 2; every per-level table
		// lookup in this class uses this index.
		get { return ViMathDefine.Max(0, Level - 1); }
	}
}
