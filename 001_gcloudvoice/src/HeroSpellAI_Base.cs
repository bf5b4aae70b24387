/*
 * Per-hero spell logic created by HeroAIController.GetHeroAI. GetHeroAIType maps a hero id to a
 * subclass, Initialize binds the controller, and OnStart and OnEnd toggle an active flag with log
 * notices. ExecSpell casts at most one skill per call, trying slots in round-robin order from
 * iSpellIdx and issuing the cast through the controller. Subclasses adjust it by overriding
 * getSkillOK, OnInitialize or ExecSpell.
 */
using QuavaTecLib;
using System;
using System.Collections.Generic;
using UnityEngine;


public class HeroSpellAI_Base
{
	public int iSpellIdx;
	protected HeroAIController _heroAIController;
	protected bool _initialized;
	protected bool _active;


    public HeroSpellAI_Base()
    {
    }

    public string Type()
    {
        return this.GetType().ToString();
    }

    private static Dictionary<int, Type> heroAITypeMap = null;

    /// <summary>
    /// The map is built on the first call; ids not in it fall back to HeroSpellAI_JinZhan, so the
    /// result is never null.
    /// </summary>
    public static Type GetHeroAIType(int id)
    {
        if (heroAITypeMap == null)
        {
            heroAITypeMap = new Dictionary<int, Type>();
            heroAITypeMap.Add(10040,typeof(HeroSpellAI_JinZhan));
            
            heroAITypeMap.Add(10050, typeof(HeroSpellAI_JinZhan));
        }
        if (heroAITypeMap.ContainsKey(id))
        {
            return heroAITypeMap[id];
        }
        else
        {
            return typeof(HeroSpellAI_JinZhan);
        }

    }

    protected virtual void OnInitialize()
	{
	}
	
	public virtual void OnStart()
	{
		if( _active )
		{
			return;
		}
		
		_active = true;
		ViDebuger.Notice(Type()+"::OnStart" );
	}
	
	public virtual void OnEnd()
	{
		if( !_active )
		{
			return;
		}
		
		ViDebuger.Notice(Type()+"::OnEnd" );
		_active = false;
	}
	
	public bool isActive
	{
		get{ return _active; }
	}

	public void Initialize(HeroAIController theBot)
	{
		_heroAIController = theBot;
        _initialized = true;
        OnInitialize();
	}
	
	public virtual bool getSkillOK(int slotIdx, GameUnit target)
	{
		return true;
	}
    /// <summary>
    /// Returns false without casting while the hero is already in spell state.
    /// </summary>
    public virtual bool ExecSpell(GameUnit target)
    {
        if (self.IsSpellState())
        {
            return false;
        }
        GameUnit _tar = target;
        // Walks SKILL_MAX consecutive indices from iSpellIdx, wrapping with the modulo. With
        // SKILL_MAX of 5 and iSpellIdx 3, it tries 3, 4, 0 (skipped), 1, 2.
        int iMax = iSpellIdx + (int)EntityStruct.SKILL_MAX;
        bool bHasCast = false;
        for (short i = (short)iSpellIdx; i < iMax; ++i)
        {
            short iIndex = (short)(i % (int)EntityStruct.SKILL_MAX);
            if (iIndex == 0)
            {
                continue;
            }
            // A disabled slot ends the whole attempt rather than moving on to the next slot.
            if (self.HasDisMagic(iIndex))
            {
                return false;
            }

            if (!getSkillOK(iIndex,target))
            {
                continue;
            }

            SkillSlot slot = self.GetSlot(iIndex);
            if (slot == null)
            {
                continue;
            }
            if (slot.Info == null)
            {
                continue;
            }
            if (slot.Info.ID == 100)
            {
                continue;
            }
            if (!SkillSpell.IsCanCastSpell(self, slot))
            {
                continue;
            }
            SpellConditionStruct cond = slot.Info.Proc.CasterCondition;
            if (!SkillSpell.CheckCondition(self, cond.State, cond.Condition))
            {
                continue;
            }
            if (slot.IsSelf())
            {
                heroAIController.DoSpell(iIndex);
                bHasCast = true;
                break;
                
            }
            else if (slot.IsGround())
            {
                // Ground skills aim at the target, one forward step ahead if it is moving, or at
                // the hero itself when there is no target.
                ViInt3 dest = self.Position;
                if (_tar != null)
                {
                    dest = _tar.Position;
                    if (_tar.IsMoveing())
                    {
                        dest += Spell_Static_func.GetFowardDir(_tar);
                    }
                }
                	
                heroAIController.DoSpell(iIndex, dest.x, dest.z);
                bHasCast = true;
                break;
            }
            else
            {
                // Targeted skills must pass the slot's focus condition and target mask against the
                // target.
                if (!SkillSpell.CheckCondition(_tar, slot.Info.Proc.FocusCondition.State, slot.Info.Proc.FocusCondition.Condition))
                {
                    continue;
                }

                if (!self.IsMatch((int)(slot.Info.Proc.FocusTargetMask), _tar))
                {
                    continue;
                }
                
                heroAIController.DoSpell(iIndex, _tar);
                bHasCast = true;
                break;
            }
        }

        if (bHasCast)
        {
			// Moves the start point on by one index, not past the slot just cast.
			iSpellIdx = (iSpellIdx + 1) % (int)EntityStruct.SKILL_MAX;
		}
        return bHasCast;
    }

    public virtual bool ExecSpellable()
    {
        return true;
    }

	protected HeroAIController heroAIController { get { return _heroAIController; } }
	protected GameUnit self { get { return _heroAIController.self;} }
}
