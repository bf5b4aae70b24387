/*
 * Default spell AI whose overrides only call the base, so it behaves exactly like
 * HeroSpellAI_Base; GetHeroAIType returns it both for its listed ids and for unknown ones.
 */
using UnityEngine;
using QuavaTecLib;

public class HeroSpellAI_JinZhan : HeroSpellAI_Base
{
	protected override void OnInitialize()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
	}
	
	public override void OnEnd()
	{
		base.OnEnd();
	}
	
	public override bool getSkillOK(int slotIdx, GameUnit target)
	{
		return base.getSkillOK(slotIdx,target);
	}
	
	public override bool ExecSpell(GameUnit target)
	{
		return base.ExecSpell(target);
	}

    public override bool ExecSpellable()
    {
        return base.ExecSpellable();
    }
	public HeroSpellAI_JinZhan ()
	{
    }
}
