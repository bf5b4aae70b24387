/*
 * A singleton that reads a spell's hit effects from the sealed DB for display. It returns per-hit
 * damage values, plus the damage type and ratio taken from the first hit. The level passed in is
 * 1-based and is turned into a 0-based array index.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class VisualSkillSlotStatics
{
	private static VisualSkillSlotStatics _instance = new VisualSkillSlotStatics();
	public static VisualSkillSlotStatics Instance
	{
		get
		{
			return _instance;
		}
	}

	public bool GetHitDmgValue(int spellID, int level, List<float> dmgList, ref int type, ref float ratio)
	{
		SpellStruct spell = ViSealedDB<SpellStruct>.GetData(spellID);
		if (spell == null || spell.ID == 0)
		{
			return false;
		}
		List<HitEffectStruct> hitList = new List<HitEffectStruct>();
		for (int i = 0; i < spell.Effect.Length; ++i)
		{
			for (int j = 0; j < spell.Effect[i].HitEffectCount; ++j)
			{
				hitList.Add((HitEffectStruct)spell.Effect[i].HitEffectInfo[j]);
			}
		}
		// With no hit effects it returns false and leaves dmgList untouched.
		if (hitList.Count <= 0)
		{
			return false;
		}
		HitEffectStruct hit = hitList[0];
		for (int i = 0; i < hitList.Count; ++i)
		{
			// Appends one damage value per hit to the caller's list without clearing it first.
			dmgList.Add(GetPhysicDmgData(hitList[i], level - 1));
		}
		if (null == hit)
		{
			return false;
		}
		type = GetDmgType(hit, level - 1);
		// The ratio is the converted sum of the caster and target reference values at that level,
		// divided by 10.
		ratio = GetDmgRatio(hit, level - 1) / 10.0f;
		return true;
	}

	private int GetDmgType(HitEffectStruct hit, int level)
	{
		// The type comes from the first misc-value entry, indexed by the 0-based level.
		ViMiscStruct info = (ViMiscStruct)hit.Data.MiscValue[0];
		int type = info.Value[level];
		return type;
	}

	private float GetPhysicDmgData(HitEffectStruct hit, int level)
	{
		int value = 0;
		if (hit != null)
		{
			hit.GetMiscValue("DmgValue", level, ref value);
		}
		return ViInt.Convert(value);
	}

	private float GetDmgRatio(HitEffectStruct hit, int level)
	{
		SpellValueStruct valueSet = hit.Data.ValueSet;
		int casterRefValue = valueSet.CasterRefValue[0].Value[level];
		int targetRefValue = valueSet.TargetRefValue[0].Value[level];
		return ViInt.Convert(casterRefValue + targetRefValue);
	}
}
