/*
 * Collects the units a spell effect reaches into _entityList and records the centre of each area
 * used in _posList. Both public GetEntities overloads look up the selector data for one effect
 * index and level and hand it to a private overload, which clears earlier results, stores the
 * selector in _info, then gathers from an area around the caster and from the target part, around
 * either a ground point or a target unit. Every candidate, whether added directly or reported by
 * TargetSelector, passes IsMatch, which reads _info and rejects units already listed, so the two
 * passes never duplicate a unit.
 */
using System.Collections.Generic;

//-----------------------------------------------------------
// 生成技能的影响目标
//-----------------------------------------------------------
public class SpellTargetSelector
{
	private TargetSelectStruct _info;
	/// <summary>
	/// Capacity comes from MaxEntityCount when this instance is built, so changing the static later
	/// affects only new selectors.
	/// </summary>
	private ViEntityList _entityList = new ViEntityList(MaxEntityCount);	// 可缓存的实体对象
	private List<ViInt3> _posList = new List<ViInt3>();						// 选择出来的影响形状

	private TargetSelector _targetSelector = new TargetSelector();

	public static int MaxEntityCount = 100;

	// 清理数据
	public void Clear()
	{
		_posList.Clear();
		_entityList.Clear();
	}

	// 选中目标个数
	public int EntityCount
	{
		get { return _entityList.Size; }
	}

	// 技能影响的形状
	public List<ViInt3> PosList
	{
		get { return _posList; }
	}

	// 选中的对象列表
	public ViEntityList EntityList
	{
		get { return _entityList; }
	}

	// 获得选中单位
	public GameUnit GetEntity(int idx)
	{
		return _entityList.Entities[idx] as GameUnit;
	}

	// 获得选中某种类型的个数
	public int GetEntityCount(UnitNature type)
	{
		int cntNum = 0;
		for (int i = 0; i < EntityCount; i++)
		{
			GameUnit entity = GetEntity(i);
			if (entity.Type == (int)type)
			{
				cntNum++;
			}
		}
		return cntNum;
	}

	// 通过技能ID获得带影响的实体
	public void GetEntities(GameUnit caster, int dir, ApplyTarget target, int spellID, int effectIndex, int level)
	{
		SpellStruct info = ViSealedDB<SpellStruct>.GetData((int)spellID);
		// An unknown spell ID or an effect index outside EFFECT_MAX leaves the previous results
		// untouched, because Clear has not run yet.
		if (info == null || !ViMathDefine.InArray((int)effectIndex, (int)SpellStruct.EFFECT_MAX))
		{
			return;
		}

		// level is used directly as the index into Levels, not reduced the way SkillSlot.LevelIdx
		// is.
		GetEntities(caster, dir, target, info.Effect[(int)effectIndex].Selector, info.Levels[(int)level].Selector[(int)effectIndex]);
	}

	// 通过具体技能选择
	public void GetEntities(GameUnit caster, int dir, ApplyTarget target, SpellStruct info, int effectIndex, int level)
	{
		if (info == null)
		{
			return;
		}

		GetEntities(caster, dir, target, info.Effect[(int)effectIndex].Selector, info.Levels[(int)level].Selector[(int)effectIndex]);
	}

	// 获得影响范围
	void GetEntities(GameUnit caster, int dir, ApplyTarget target, TargetSelectStruct selectInfo, EffectSelectStruct effectInfo)
	{
		Clear();
		// _info must be set before any gathering, because IsMatch reads its State and EntityType
		// and the area searches read its NatureIgnoreMask.
		_info = selectInfo;

		//--------------------------------------------------
		// 1. 获得施法者范围
		//--------------------------------------------------
		int casterEffectType = selectInfo.CasterEffectType.Value;
		if (casterEffectType != (int)EffectAreaType.NONE)
		{
			GetEntities(caster, dir, caster, casterEffectType, effectInfo.CasterEffectValue.MinRange, effectInfo.CasterEffectValue.MaxRange, effectInfo.CasterEffectValue.InnerRange, selectInfo.CasterMask.Value);
		}

		//--------------------------------------------------
		// 2. 获得目标范围
		//--------------------------------------------------
		int targetEffectType = selectInfo.TargetEffectType.Value;

		// 目标选择 地面
		if (target.IsMatchGround())
		{
			GetEntities(caster, dir, target.Position, targetEffectType, effectInfo.TargetEffectValue.MinRange, effectInfo.TargetEffectValue.MaxRange, effectInfo.TargetEffectValue.InnerRange, selectInfo.TargetMask.Value);
		}
		// 目标选择 对象
		else
		{
			GetEntities(caster, dir, target.Entity, targetEffectType, effectInfo.TargetEffectValue.MinRange, effectInfo.TargetEffectValue.MaxRange, effectInfo.TargetEffectValue.InnerRange, selectInfo.TargetMask.Value);
		}
	}

	// 通过坐标点选取
	void GetEntities(GameUnit caster, int dir, ViInt3 pos, int type, int minRange, int maxRange, int innerRange, int mask)
	{
		if (type == (int)EffectAreaType.NONE)
		{
			return;
		}

		int enRelat = SpellSelectRalation.GetRoundRelation(mask);
		// A mask with no area relation skips the area entirely, including its _posList entry.
		if (enRelat != (int)SelectEntityRelation.INVALID)
		{
			_posList.Add(pos);

			_targetSelector.Init(type, dir, pos, minRange, maxRange, innerRange);
			_targetSelector.SetRefEntity(caster);
			_targetSelector.SetEntityMask(enRelat);
			_targetSelector.SetEntityMask(SpellSelectRalation.GetNatureMask(_info.NatureIgnoreMask));

			// TargetSelector calls IsMatch for each candidate, so the filters and the duplicate
			// check apply to area hits too.
			_targetSelector.GetEntities(IsMatch, ref _entityList);
		}
	}

	// 通过目标选取
	void GetEntities(GameUnit caster, int dir, GameUnit target, int type, int minRange, int maxRange, int innerRange, int mask)
	{
		// 判断目标是否是要选的 单体
		if (ViMask32.HasAny(mask, (int)SelectEntityRelation.TARGET))
		{
			_posList.Add(target.Position);
		}

		// 获得目标关系类型
		int enRelat = SpellSelectRalation.GetTargetRelation(mask);
		if (enRelat != (int)SelectEntityRelation.INVALID)
		{
			// When the caster is its own target it is added only if the relation includes SELF;
			// otherwise caster.IsMatch judges the relation.
			if (caster.ID == target.ID)
			{
				if (ViMask32.HasAny(enRelat, (int)SelectEntityRelation.SELF))
				{
					AddEntity(target);
				}
			}
			else if (caster.IsMatch(enRelat, target))
			{
				AddEntity(target);
			}
		}

		//--------------------------------------------------
		// 1. 如果是单体则直接返回
		//--------------------------------------------------
		if (type == (int)EffectAreaType.NONE)
		{
			// The single-target step above still runs when the area type is NONE; only the area
			// search is skipped.
			return;
		}

		//--------------------------------------------------
		// 2. 生成选取的范围
		//--------------------------------------------------
		enRelat = SpellSelectRalation.GetRoundRelation(mask);
		if (enRelat != (int)SelectEntityRelation.INVALID)
		{
			_posList.Add(target.Position);

			// The area is built from target.PosProvider rather than from a fixed point, unlike the
			// ground overload.
			_targetSelector.Init(type, dir, target.PosProvider, minRange, maxRange, innerRange);
			_targetSelector.SetRefEntity(caster);
			_targetSelector.SetEntityMask(enRelat);
			_targetSelector.SetEntityMask(SpellSelectRalation.GetNatureMask(_info.NatureIgnoreMask));

			_targetSelector.GetEntities(IsMatch, ref _entityList);
		}
	}

	// 添加实体
	void AddEntity(GameUnit target)
	{
		if (IsMatch(target))
		{
			_entityList.Push_Back(target);
		}
	}

	// 过滤规则
	bool IsMatch(GameUnit entity)
	{
		//--------------------------------------------------
		// 1. 判定条件
		//--------------------------------------------------
		StateConditionStruct stateInfo = _info.State.PData;
		if (!entity.IsMatch(stateInfo))
		{
			return false;
		}

		//--------------------------------------------------
		// 2. 判定数据类型
		//--------------------------------------------------
		ViSealedDataTypeStruct typeInfo = _info.EntityType.PData;
		if (!entity.IsMatch(typeInfo))
		{
			return false;
		}

		//--------------------------------------------------
		// 3. 判定是否已经存在的对象
		//--------------------------------------------------
		if (ContainEntity(entity))
		{
			// Rejecting listed units keeps a unit caught by both the caster and target passes from
			// appearing twice.
			return false;
		}

		return true;
	}

	// 是否包含了实体
	bool ContainEntity(GameUnit entity)
	{
		for (int i = 0; i < _entityList.Size; i++)
		{
			if (GetEntity(i) == entity)
			{
				return true;
			}
		}
		return false;
	}
}
