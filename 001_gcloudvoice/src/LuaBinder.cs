using LuaInterface;

/// <summary>
/// The game's binder: registers every Wrap class with the Lua state, a base class before the classes
/// derived from it (and a class before the enum nested in it), then fills DelegateFactory's table of
/// delegate types that Lua functions can become.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		ActionStateExWrap.Register(L);
		ActionStateWrap.Register(L);
		AnimationDefWrap.Register(L);
		ApplyTargetWrap.Register(L);
		AreaStructWrap.Register(L);
		AreaTypeWrap.Register(L);
		AsyncEventCallbackExWrap.Register(L);
		AsyncEventCallback0Wrap.Register(L);
		AttackEventParamWrap.Register(L);
		AttackSpellWrap.Register(L);
		AttackTypeWrap.Register(L);
		AuraInterfaceWrap.Register(L);
		SpaceEntityWrap.Register(L);
		GameUnitWrap.Register(L);
		BuildingWrap.Register(L);
		DamageNodeWrap.Register(L);
		DamageStructWrap.Register(L);
		DeathEventParamWrap.Register(L);
		DetectorWrap.Register(L);
		Detector_EventWrap.Register(L);
		DetectorCreatorWrap.Register(L);
		DmgedEventParamWrap.Register(L);
		DmgTypeWrap.Register(L);
		EffectInterfaceWrap.Register(L);
		EntityManageWrap.Register(L);
		EntityPropertyDefWrap.Register(L);
		EntityPropertyWrap.Register(L);
		EntityStructWrap.Register(L);
		ExpressControllorWrap.Register(L);
		ExpressManagerWrap.Register(L);
		FollowerTypeWrap.Register(L);
		ModifyDamageListWrap.Register(L);
		MonsterWrap.Register(L);
		NavigatorWrap.Register(L);
		PlayerControllerWrap.Register(L);
		SpaceControllorWrap.Register(L);
		SpellCoolingStructWrap.Register(L);
		SpellProcStructWrap.Register(L);
		SpellStructWrap.Register(L);
		SpellTargetSelectorWrap.Register(L);
		UnitEventWrap.Register(L);
		UnitHitEffectWrap.Register(L);
		UnitHitEffect_DamageWrap.Register(L);
		ViDebugerWrap.Register(L);
		ViDeleterWrap.Register(L);
		ViDoubleLinkNode1_ViFramEndCallbackInterfaceWrap.Register(L);
		ViDoubleLinkNode1_ViTimeNodeInterfaceWrap.Register(L);
		ViEntityListWrap.Register(L);
		ViEnum32_UnitNatureWrap.Register(L);
		ViForeignKey_VisualSpellStructWrap.Register(L);
		ViFramEndCallbackInterfaceWrap.Register(L);
		ViFramEndCallback2_int_intWrap.Register(L);
		ViObserverNodeWrap.Register(L);
		ViProvider_ViInt3Wrap.Register(L);
		ViRectAreaWrap.Register(L);
		VisualExpressControllorWrap.Register(L);
		VisualSkillEffectWrap.Register(L);
		DelegateFactory.Register();
	}
}
