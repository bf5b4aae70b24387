public partial class GameUnitWrap
{
	/// <summary>
	/// Builds GameUnit's Lua class table. It opens the table, binds each Lua-visible name to a
	/// static wrapper of this class, and then closes it. The quoted strings are what scripts use.
	/// Renaming one of them still compiles but breaks any script that uses the old name. Renaming a
	/// wrapper method breaks the build instead.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing SpaceEntity as the base type chains GameUnit's binding to the SpaceEntity
		// binding. A member that scripts look up and that isn't registered below is then searched
		// for on the base class's table.
		L.BeginClass(typeof(GameUnit), typeof(SpaceEntity), null);
		// Each RegFunction stores a LuaCSFunction delegate under a Lua name. Such a delegate
		// receives the raw state pointer, reads its arguments from the Lua stack and returns how
		// many results it pushed, as _CreateGameUnit at the end of this file does.
		L.RegFunction("SetType", new LuaInterface.LuaCSFunction(GameUnitWrap.SetType));
		L.RegFunction("Destroy", new LuaInterface.LuaCSFunction(GameUnitWrap.Destroy));
		// Open and Close entries such as these are independent keys in the class table. Dropping
		// one of them leaves scripts able to call only the other, and nothing here ties the two
		// calls together or checks their order.
		L.RegFunction("OpenViewDetector", new LuaInterface.LuaCSFunction(GameUnitWrap.OpenViewDetector));
		L.RegFunction("CloseViewDetector", new LuaInterface.LuaCSFunction(GameUnitWrap.CloseViewDetector));
		L.RegFunction("OpenAutoAtkDetector", new LuaInterface.LuaCSFunction(GameUnitWrap.OpenAutoAtkDetector));
		L.RegFunction("CloseAutoAtkDetector", new LuaInterface.LuaCSFunction(GameUnitWrap.CloseAutoAtkDetector));
		// For distinct names, the order of these RegFunction calls does not change what Lua sees,
		// because each name is its own key. Order would matter only if a name were registered
		// twice, in which case the later delegate would replace the earlier one.
		L.RegFunction("InitFSM", new LuaInterface.LuaCSFunction(GameUnitWrap.InitFSM));
		L.RegFunction("OnPrint", new LuaInterface.LuaCSFunction(GameUnitWrap.OnPrint));
		L.RegFunction("SetActive", new LuaInterface.LuaCSFunction(GameUnitWrap.SetActive));
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(GameUnitWrap.Init));
		L.RegFunction("OnLogicUpdate", new LuaInterface.LuaCSFunction(GameUnitWrap.OnLogicUpdate));
		L.RegFunction("InitSkillSlot", new LuaInterface.LuaCSFunction(GameUnitWrap.InitSkillSlot));
		L.RegFunction("AddToCollideSystem", new LuaInterface.LuaCSFunction(GameUnitWrap.AddToCollideSystem));
		L.RegFunction("DelFromCollideSystem", new LuaInterface.LuaCSFunction(GameUnitWrap.DelFromCollideSystem));
		L.RegFunction("OnEnterSpace", new LuaInterface.LuaCSFunction(GameUnitWrap.OnEnterSpace));
		L.RegFunction("OnLeaveSpace", new LuaInterface.LuaCSFunction(GameUnitWrap.OnLeaveSpace));
		L.RegFunction("CloseLogic", new LuaInterface.LuaCSFunction(GameUnitWrap.CloseLogic));
		L.RegFunction("OnUpdateCollide", new LuaInterface.LuaCSFunction(GameUnitWrap.OnUpdateCollide));
		// Names such as OnCollideChage, GetRalation, IsSumonee and IsMoveing have to stay exactly
		// as written. Lua looks members up by the literal string, so a different spelling in a
		// script finds nothing.
		L.RegFunction("OnCollideChage", new LuaInterface.LuaCSFunction(GameUnitWrap.OnCollideChage));
		L.RegFunction("ChangeToBodyPhysics", new LuaInterface.LuaCSFunction(GameUnitWrap.ChangeToBodyPhysics));
		L.RegFunction("OnEnterIdleState", new LuaInterface.LuaCSFunction(GameUnitWrap.OnEnterIdleState));
		L.RegFunction("OnEnterDeathState", new LuaInterface.LuaCSFunction(GameUnitWrap.OnEnterDeathState));
		L.RegFunction("AddFollower", new LuaInterface.LuaCSFunction(GameUnitWrap.AddFollower));
		L.RegFunction("DelFollower", new LuaInterface.LuaCSFunction(GameUnitWrap.DelFollower));
		L.RegFunction("SetOriginalEntity", new LuaInterface.LuaCSFunction(GameUnitWrap.SetOriginalEntity));
		L.RegFunction("OnChangeAttackState", new LuaInterface.LuaCSFunction(GameUnitWrap.OnChangeAttackState));
		L.RegFunction("OnChangeAttackEntityState", new LuaInterface.LuaCSFunction(GameUnitWrap.OnChangeAttackEntityState));
		L.RegFunction("OnMoveEnd", new LuaInterface.LuaCSFunction(GameUnitWrap.OnMoveEnd));
		// SetAutoAtkActive is the only registered way for scripts to change this setting. The
		// AutoAtkActive variable registered further down has a getter but a null setter.
		L.RegFunction("SetAutoAtkActive", new LuaInterface.LuaCSFunction(GameUnitWrap.SetAutoAtkActive));
		// SetPatrolRoute, GetPatrolPosition, RemovePatrolPosition and ClearPatrolPosition are
		// exposed as four separate calls. No patrol data is published as a variable, so scripts
		// reach it only through these entries.
		L.RegFunction("SetPatrolRoute", new LuaInterface.LuaCSFunction(GameUnitWrap.SetPatrolRoute));
		L.RegFunction("GetPatrolPosition", new LuaInterface.LuaCSFunction(GameUnitWrap.GetPatrolPosition));
		L.RegFunction("RemovePatrolPosition", new LuaInterface.LuaCSFunction(GameUnitWrap.RemovePatrolPosition));
		L.RegFunction("ClearPatrolPosition", new LuaInterface.LuaCSFunction(GameUnitWrap.ClearPatrolPosition));
		L.RegFunction("SetSpaceLoot", new LuaInterface.LuaCSFunction(GameUnitWrap.SetSpaceLoot));
		L.RegFunction("LootMaker", new LuaInterface.LuaCSFunction(GameUnitWrap.LootMaker));
		L.RegFunction("SetAttackSpeed", new LuaInterface.LuaCSFunction(GameUnitWrap.SetAttackSpeed));
		L.RegFunction("InitAttackTarget", new LuaInterface.LuaCSFunction(GameUnitWrap.InitAttackTarget));
		L.RegFunction("InCriticalAngle", new LuaInterface.LuaCSFunction(GameUnitWrap.InCriticalAngle));
		L.RegFunction("InAttackRange", new LuaInterface.LuaCSFunction(GameUnitWrap.InAttackRange));
		L.RegFunction("InAttackBuffRange", new LuaInterface.LuaCSFunction(GameUnitWrap.InAttackBuffRange));
		L.RegFunction("InChaseRange", new LuaInterface.LuaCSFunction(GameUnitWrap.InChaseRange));
		L.RegFunction("PreparePhysicsSpell", new LuaInterface.LuaCSFunction(GameUnitWrap.PreparePhysicsSpell));
		L.RegFunction("OnAttackCast", new LuaInterface.LuaCSFunction(GameUnitWrap.OnAttackCast));
		L.RegFunction("EndResetAttack", new LuaInterface.LuaCSFunction(GameUnitWrap.EndResetAttack));
		L.RegFunction("StartResetAttack", new LuaInterface.LuaCSFunction(GameUnitWrap.StartResetAttack));
		L.RegFunction("CancelAttack", new LuaInterface.LuaCSFunction(GameUnitWrap.CancelAttack));
		// Lua has no overloading by name in this table: each Lua name maps to exactly one wrapper.
		// Variants such as Attack and AttackTarget, or Charge and ChargeEx further down, are
		// therefore distinct entries. Any handling of differing argument counts has to happen
		// inside a wrapper's own stack checks, like the count test in _CreateGameUnit.
		L.RegFunction("Attack", new LuaInterface.LuaCSFunction(GameUnitWrap.Attack));
		L.RegFunction("AttackTarget", new LuaInterface.LuaCSFunction(GameUnitWrap.AttackTarget));
		L.RegFunction("GetApplyTarget", new LuaInterface.LuaCSFunction(GameUnitWrap.GetApplyTarget));
		// The Start and End recover calls come in matched pairs for HP, MP, Energy and Gold. Each
		// half is bound on its own, so scripts are responsible for calling them in pairs.
		L.RegFunction("StartHPRecover", new LuaInterface.LuaCSFunction(GameUnitWrap.StartHPRecover));
		L.RegFunction("EndHPRecover", new LuaInterface.LuaCSFunction(GameUnitWrap.EndHPRecover));
		L.RegFunction("StartMPRecover", new LuaInterface.LuaCSFunction(GameUnitWrap.StartMPRecover));
		L.RegFunction("EndMPRecover", new LuaInterface.LuaCSFunction(GameUnitWrap.EndMPRecover));
		L.RegFunction("StartEnergyRecover", new LuaInterface.LuaCSFunction(GameUnitWrap.StartEnergyRecover));
		L.RegFunction("EndEnergyRecover", new LuaInterface.LuaCSFunction(GameUnitWrap.EndEnergyRecover));
		L.RegFunction("StartGoldRecover", new LuaInterface.LuaCSFunction(GameUnitWrap.StartGoldRecover));
		L.RegFunction("EndGoldRecover", new LuaInterface.LuaCSFunction(GameUnitWrap.EndGoldRecover));
		// Damage, vampire and statistics calls are bound only as functions. The lists they relate
		// to by name (PhysicsDmgList, MagicDmgList, DmgedList) are registered below with getters
		// only, so scripts can read those lists but cannot assign new ones.
		L.RegFunction("DoMagicDamage", new LuaInterface.LuaCSFunction(GameUnitWrap.DoMagicDamage));
		L.RegFunction("DoPhysicsDamage", new LuaInterface.LuaCSFunction(GameUnitWrap.DoPhysicsDamage));
		L.RegFunction("DoPhysicsVampire", new LuaInterface.LuaCSFunction(GameUnitWrap.DoPhysicsVampire));
		L.RegFunction("DoMagicVampire", new LuaInterface.LuaCSFunction(GameUnitWrap.DoMagicVampire));
		L.RegFunction("HeroDmgStatics", new LuaInterface.LuaCSFunction(GameUnitWrap.HeroDmgStatics));
		L.RegFunction("AddAttackerEnergy", new LuaInterface.LuaCSFunction(GameUnitWrap.AddAttackerEnergy));
		L.RegFunction("DmgCallback", new LuaInterface.LuaCSFunction(GameUnitWrap.DmgCallback));
		L.RegFunction("GetSyncData", new LuaInterface.LuaCSFunction(GameUnitWrap.GetSyncData));
		L.RegFunction("GetPhysicsAttack", new LuaInterface.LuaCSFunction(GameUnitWrap.GetPhysicsAttack));
		L.RegFunction("GetMonsterExtraAttack", new LuaInterface.LuaCSFunction(GameUnitWrap.GetMonsterExtraAttack));
		L.RegFunction("GetNormalAttackDmg", new LuaInterface.LuaCSFunction(GameUnitWrap.GetNormalAttackDmg));
		L.RegFunction("GetMagicAttackDmg", new LuaInterface.LuaCSFunction(GameUnitWrap.GetMagicAttackDmg));
		L.RegFunction("GetPhysicsDef", new LuaInterface.LuaCSFunction(GameUnitWrap.GetPhysicsDef));
		L.RegFunction("GetMagicDef", new LuaInterface.LuaCSFunction(GameUnitWrap.GetMagicDef));
		L.RegFunction("GetPhysicsDefDmgPerc", new LuaInterface.LuaCSFunction(GameUnitWrap.GetPhysicsDefDmgPerc));
		L.RegFunction("GetMagicDefDmgPerc", new LuaInterface.LuaCSFunction(GameUnitWrap.GetMagicDefDmgPerc));
		L.RegFunction("GetDmg", new LuaInterface.LuaCSFunction(GameUnitWrap.GetDmg));
		L.RegFunction("IsAlive", new LuaInterface.LuaCSFunction(GameUnitWrap.IsAlive));
		L.RegFunction("IsViewed", new LuaInterface.LuaCSFunction(GameUnitWrap.IsViewed));
		L.RegFunction("IsMoveLocked", new LuaInterface.LuaCSFunction(GameUnitWrap.IsMoveLocked));
		L.RegFunction("IsTurnLocked", new LuaInterface.LuaCSFunction(GameUnitWrap.IsTurnLocked));
		L.RegFunction("IsSpell", new LuaInterface.LuaCSFunction(GameUnitWrap.IsSpell));
		L.RegFunction("IsSpellDone", new LuaInterface.LuaCSFunction(GameUnitWrap.IsSpellDone));
		L.RegFunction("MoveTo", new LuaInterface.LuaCSFunction(GameUnitWrap.MoveTo));
		L.RegFunction("StopMove", new LuaInterface.LuaCSFunction(GameUnitWrap.StopMove));
		// Charge, ChargeMovable and their Ex forms are four separate bindings. The related
		// ChargeMovableFlag, ChargeYaw and ChargeDuration variables are read-only from Lua, so
		// these calls are the registered path for anything charge-related.
		L.RegFunction("Charge", new LuaInterface.LuaCSFunction(GameUnitWrap.Charge));
		L.RegFunction("ChargeMovable", new LuaInterface.LuaCSFunction(GameUnitWrap.ChargeMovable));
		L.RegFunction("ChargeEx", new LuaInterface.LuaCSFunction(GameUnitWrap.ChargeEx));
		L.RegFunction("ChargeMovableEx", new LuaInterface.LuaCSFunction(GameUnitWrap.ChargeMovableEx));
		L.RegFunction("BlowUp", new LuaInterface.LuaCSFunction(GameUnitWrap.BlowUp));
		L.RegFunction("Move", new LuaInterface.LuaCSFunction(GameUnitWrap.Move));
		L.RegFunction("Hold", new LuaInterface.LuaCSFunction(GameUnitWrap.Hold));
		L.RegFunction("Idle", new LuaInterface.LuaCSFunction(GameUnitWrap.Idle));
		L.RegFunction("GoHome", new LuaInterface.LuaCSFunction(GameUnitWrap.GoHome));
		L.RegFunction("Patrol", new LuaInterface.LuaCSFunction(GameUnitWrap.Patrol));
		L.RegFunction("Suicide", new LuaInterface.LuaCSFunction(GameUnitWrap.Suicide));
		L.RegFunction("OnDeath", new LuaInterface.LuaCSFunction(GameUnitWrap.OnDeath));
		L.RegFunction("OnRevive", new LuaInterface.LuaCSFunction(GameUnitWrap.OnRevive));
		// SetProperty and ModifyProperty are separate from the Property variable registered below,
		// which has no setter. A null setter only blocks assigning a new value to that member. If
		// the getter returns a reference type, scripts can still work with the returned object
		// through whatever that type exposes.
		L.RegFunction("SetProperty", new LuaInterface.LuaCSFunction(GameUnitWrap.SetProperty));
		L.RegFunction("ModifyProperty", new LuaInterface.LuaCSFunction(GameUnitWrap.ModifyProperty));
		L.RegFunction("GetProperty", new LuaInterface.LuaCSFunction(GameUnitWrap.GetProperty));
		L.RegFunction("GetRefProperty", new LuaInterface.LuaCSFunction(GameUnitWrap.GetRefProperty));
		L.RegFunction("GetInt32Property", new LuaInterface.LuaCSFunction(GameUnitWrap.GetInt32Property));
		L.RegFunction("GetPropertyByType", new LuaInterface.LuaCSFunction(GameUnitWrap.GetPropertyByType));
		L.RegFunction("ModifyPropertyByType", new LuaInterface.LuaCSFunction(GameUnitWrap.ModifyPropertyByType));
		L.RegFunction("GetMoveDistPosition", new LuaInterface.LuaCSFunction(GameUnitWrap.GetMoveDistPosition));
		// The _NetWork entries are ordinary bindings like the rest. Nothing in this registration
		// distinguishes them from locally triggered calls; any difference lies in the wrappers
		// they point to.
		L.RegFunction("OnMove_NetWork", new LuaInterface.LuaCSFunction(GameUnitWrap.OnMove_NetWork));
		L.RegFunction("OnMovePos_NetWork", new LuaInterface.LuaCSFunction(GameUnitWrap.OnMovePos_NetWork));
		L.RegFunction("OnStop_NetWork", new LuaInterface.LuaCSFunction(GameUnitWrap.OnStop_NetWork));
		L.RegFunction("OnSpell_NetWork", new LuaInterface.LuaCSFunction(GameUnitWrap.OnSpell_NetWork));
		L.RegFunction("OnAttack_NetWork", new LuaInterface.LuaCSFunction(GameUnitWrap.OnAttack_NetWork));
		L.RegFunction("OnUpgrade_NetWork", new LuaInterface.LuaCSFunction(GameUnitWrap.OnUpgrade_NetWork));
		L.RegFunction("OnBuyItem_NetWork", new LuaInterface.LuaCSFunction(GameUnitWrap.OnBuyItem_NetWork));
		L.RegFunction("OnSaleItem_NetWork", new LuaInterface.LuaCSFunction(GameUnitWrap.OnSaleItem_NetWork));
		// These IsX names are bound as functions rather than variables, so scripts must call them
		// with parentheses. Indexing one of them without a call yields the function itself, which
		// Lua treats as true in a condition.
		L.RegFunction("IsHero", new LuaInterface.LuaCSFunction(GameUnitWrap.IsHero));
		L.RegFunction("IsSoldier", new LuaInterface.LuaCSFunction(GameUnitWrap.IsSoldier));
		L.RegFunction("IsMonster", new LuaInterface.LuaCSFunction(GameUnitWrap.IsMonster));
		L.RegFunction("IsBuilding", new LuaInterface.LuaCSFunction(GameUnitWrap.IsBuilding));
		L.RegFunction("IsBase", new LuaInterface.LuaCSFunction(GameUnitWrap.IsBase));
		L.RegFunction("IsSumonee", new LuaInterface.LuaCSFunction(GameUnitWrap.IsSumonee));
		L.RegFunction("IsBoss", new LuaInterface.LuaCSFunction(GameUnitWrap.IsBoss));
		L.RegFunction("IsGhost", new LuaInterface.LuaCSFunction(GameUnitWrap.IsGhost));
		L.RegFunction("IsNeutral", new LuaInterface.LuaCSFunction(GameUnitWrap.IsNeutral));
		L.RegFunction("IsEnemy", new LuaInterface.LuaCSFunction(GameUnitWrap.IsEnemy));
		L.RegFunction("IsFriend", new LuaInterface.LuaCSFunction(GameUnitWrap.IsFriend));
		L.RegFunction("IsSelf", new LuaInterface.LuaCSFunction(GameUnitWrap.IsSelf));
		// SetCachePos/ClearCachePos, SetCacheSpellHandle/ClearCacheSpellHandle and
		// AddCacheEffect/EndCacheEffect are the registered write paths for CachePos,
		// CacheSpellHandle and CacheEffectList. All three of those variables have null setters
		// below.
		L.RegFunction("SetCachePos", new LuaInterface.LuaCSFunction(GameUnitWrap.SetCachePos));
		L.RegFunction("ClearCachePos", new LuaInterface.LuaCSFunction(GameUnitWrap.ClearCachePos));
		L.RegFunction("SetCacheSpellHandle", new LuaInterface.LuaCSFunction(GameUnitWrap.SetCacheSpellHandle));
		L.RegFunction("ClearCacheSpellHandle", new LuaInterface.LuaCSFunction(GameUnitWrap.ClearCacheSpellHandle));
		L.RegFunction("AddCacheEffect", new LuaInterface.LuaCSFunction(GameUnitWrap.AddCacheEffect));
		L.RegFunction("EndCacheEffect", new LuaInterface.LuaCSFunction(GameUnitWrap.EndCacheEffect));
		L.RegFunction("GetSlot", new LuaInterface.LuaCSFunction(GameUnitWrap.GetSlot));
		L.RegFunction("GetRalation", new LuaInterface.LuaCSFunction(GameUnitWrap.GetRalation));
		L.RegFunction("IsMatchRalation", new LuaInterface.LuaCSFunction(GameUnitWrap.IsMatchRalation));
		L.RegFunction("IsMatchNature", new LuaInterface.LuaCSFunction(GameUnitWrap.IsMatchNature));
		L.RegFunction("IsMatch", new LuaInterface.LuaCSFunction(GameUnitWrap.IsMatch));
		L.RegFunction("Upgrade", new LuaInterface.LuaCSFunction(GameUnitWrap.Upgrade));
		L.RegFunction("OpenSkills", new LuaInterface.LuaCSFunction(GameUnitWrap.OpenSkills));
		L.RegFunction("CloseSkills", new LuaInterface.LuaCSFunction(GameUnitWrap.CloseSkills));
		L.RegFunction("ResetPassivitySkills", new LuaInterface.LuaCSFunction(GameUnitWrap.ResetPassivitySkills));
		L.RegFunction("OpenDmgReduction", new LuaInterface.LuaCSFunction(GameUnitWrap.OpenDmgReduction));
		L.RegFunction("CloseDmgReduction", new LuaInterface.LuaCSFunction(GameUnitWrap.CloseDmgReduction));
		L.RegFunction("GetDmgReduction", new LuaInterface.LuaCSFunction(GameUnitWrap.GetDmgReduction));
		// The aura, hit-effect and immunity calls, and CloseAuraBySign/Type/Channel further on,
		// are the registered ways to change those sets. AuraChannels and ImmunityProperty are
		// published below with getters only.
		L.RegFunction("AddAura", new LuaInterface.LuaCSFunction(GameUnitWrap.AddAura));
		L.RegFunction("AddHitEffect", new LuaInterface.LuaCSFunction(GameUnitWrap.AddHitEffect));
		L.RegFunction("ClearHitEffect", new LuaInterface.LuaCSFunction(GameUnitWrap.ClearHitEffect));
		L.RegFunction("ClearAura", new LuaInterface.LuaCSFunction(GameUnitWrap.ClearAura));
		L.RegFunction("AddImmunity", new LuaInterface.LuaCSFunction(GameUnitWrap.AddImmunity));
		L.RegFunction("DelImmunity", new LuaInterface.LuaCSFunction(GameUnitWrap.DelImmunity));
		L.RegFunction("HasImmunity", new LuaInterface.LuaCSFunction(GameUnitWrap.HasImmunity));
		L.RegFunction("CloseAuraBySign", new LuaInterface.LuaCSFunction(GameUnitWrap.CloseAuraBySign));
		L.RegFunction("CloseAuraByType", new LuaInterface.LuaCSFunction(GameUnitWrap.CloseAuraByType));
		L.RegFunction("CloseAuraByChannel", new LuaInterface.LuaCSFunction(GameUnitWrap.CloseAuraByChannel));
		L.RegFunction("OnSpellCast", new LuaInterface.LuaCSFunction(GameUnitWrap.OnSpellCast));
		L.RegFunction("CancelSpell", new LuaInterface.LuaCSFunction(GameUnitWrap.CancelSpell));
		L.RegFunction("InitSpellTarget", new LuaInterface.LuaCSFunction(GameUnitWrap.InitSpellTarget));
		L.RegFunction("IsUpgrade", new LuaInterface.LuaCSFunction(GameUnitWrap.IsUpgrade));
		L.RegFunction("IsSkillThree", new LuaInterface.LuaCSFunction(GameUnitWrap.IsSkillThree));
		L.RegFunction("GetUpgradeCount", new LuaInterface.LuaCSFunction(GameUnitWrap.GetUpgradeCount));
		L.RegFunction("GetSpellRange", new LuaInterface.LuaCSFunction(GameUnitWrap.GetSpellRange));
		L.RegFunction("PrepareSkillSpell", new LuaInterface.LuaCSFunction(GameUnitWrap.PrepareSkillSpell));
		L.RegFunction("ChangeSkillSpell", new LuaInterface.LuaCSFunction(GameUnitWrap.ChangeSkillSpell));
		L.RegFunction("Spell", new LuaInterface.LuaCSFunction(GameUnitWrap.Spell));
		L.RegFunction("ExecCacheSkill", new LuaInterface.LuaCSFunction(GameUnitWrap.ExecCacheSkill));
		L.RegFunction("ClearSpellCD", new LuaInterface.LuaCSFunction(GameUnitWrap.ClearSpellCD));
		L.RegFunction("GetSpellValue", new LuaInterface.LuaCSFunction(GameUnitWrap.GetSpellValue));
		L.RegFunction("GetDirectionPosition", new LuaInterface.LuaCSFunction(GameUnitWrap.GetDirectionPosition));
		L.RegFunction("ClearNormalState", new LuaInterface.LuaCSFunction(GameUnitWrap.ClearNormalState));
		L.RegFunction("InitStateListen", new LuaInterface.LuaCSFunction(GameUnitWrap.InitStateListen));
		L.RegFunction("InitAttackListen", new LuaInterface.LuaCSFunction(GameUnitWrap.InitAttackListen));
		L.RegFunction("InitStealthListen", new LuaInterface.LuaCSFunction(GameUnitWrap.InitStealthListen));
		L.RegFunction("InitMoveListen", new LuaInterface.LuaCSFunction(GameUnitWrap.InitMoveListen));
		L.RegFunction("IsIdleState", new LuaInterface.LuaCSFunction(GameUnitWrap.IsIdleState));
		L.RegFunction("IsAttackState", new LuaInterface.LuaCSFunction(GameUnitWrap.IsAttackState));
		L.RegFunction("IsAttackEntityState", new LuaInterface.LuaCSFunction(GameUnitWrap.IsAttackEntityState));
		L.RegFunction("IsSpellState", new LuaInterface.LuaCSFunction(GameUnitWrap.IsSpellState));
		L.RegFunction("IsDead", new LuaInterface.LuaCSFunction(GameUnitWrap.IsDead));
		L.RegFunction("IsMoveing", new LuaInterface.LuaCSFunction(GameUnitWrap.IsMoveing));
		L.RegFunction("IsChargeState", new LuaInterface.LuaCSFunction(GameUnitWrap.IsChargeState));
		L.RegFunction("IsInvincibility", new LuaInterface.LuaCSFunction(GameUnitWrap.IsInvincibility));
		L.RegFunction("IsPhysicsInvincibility", new LuaInterface.LuaCSFunction(GameUnitWrap.IsPhysicsInvincibility));
		L.RegFunction("IsMagicInvincibility", new LuaInterface.LuaCSFunction(GameUnitWrap.IsMagicInvincibility));
		L.RegFunction("IsDisDmgedInvincibility", new LuaInterface.LuaCSFunction(GameUnitWrap.IsDisDmgedInvincibility));
		L.RegFunction("IsMagicAdb", new LuaInterface.LuaCSFunction(GameUnitWrap.IsMagicAdb));
		L.RegFunction("HasDisMagic", new LuaInterface.LuaCSFunction(GameUnitWrap.HasDisMagic));
		// Each state operation has a plain form and an Ex form registered under separate names.
		// StateProperty and StatePropertyEx are likewise two distinct read-only variables, so
		// scripts must pick the matching pair.
		L.RegFunction("GetState", new LuaInterface.LuaCSFunction(GameUnitWrap.GetState));
		L.RegFunction("GetStateEx", new LuaInterface.LuaCSFunction(GameUnitWrap.GetStateEx));
		L.RegFunction("AddState", new LuaInterface.LuaCSFunction(GameUnitWrap.AddState));
		L.RegFunction("AddStateEx", new LuaInterface.LuaCSFunction(GameUnitWrap.AddStateEx));
		L.RegFunction("DelState", new LuaInterface.LuaCSFunction(GameUnitWrap.DelState));
		L.RegFunction("DelStateEx", new LuaInterface.LuaCSFunction(GameUnitWrap.DelStateEx));
		L.RegFunction("HasState", new LuaInterface.LuaCSFunction(GameUnitWrap.HasState));
		L.RegFunction("HasStateEx", new LuaInterface.LuaCSFunction(GameUnitWrap.HasStateEx));
		// The mask operations (add, delete, test) are exposed only as calls. No separate mask
		// variable is registered, so scripts reach the mask only through these three names.
		L.RegFunction("AddStateMask", new LuaInterface.LuaCSFunction(GameUnitWrap.AddStateMask));
		L.RegFunction("DelStateMask", new LuaInterface.LuaCSFunction(GameUnitWrap.DelStateMask));
		L.RegFunction("HasStateMask", new LuaInterface.LuaCSFunction(GameUnitWrap.HasStateMask));
		L.RegFunction("InitFightListen", new LuaInterface.LuaCSFunction(GameUnitWrap.InitFightListen));
		L.RegFunction("CancelFightListen", new LuaInterface.LuaCSFunction(GameUnitWrap.CancelFightListen));
		L.RegFunction("AddFightState", new LuaInterface.LuaCSFunction(GameUnitWrap.AddFightState));
		L.RegFunction("DelFightState", new LuaInterface.LuaCSFunction(GameUnitWrap.DelFightState));
		// The stealth, invincibility and stakes entries follow an Add/Del naming pattern.
		// AddDisMagicState is registered without a matching Del name, so scripts have no
		// registered entry for removing it.
		L.RegFunction("AddNormalStealth", new LuaInterface.LuaCSFunction(GameUnitWrap.AddNormalStealth));
		L.RegFunction("DelNormalStealth", new LuaInterface.LuaCSFunction(GameUnitWrap.DelNormalStealth));
		L.RegFunction("AddNormalDisStealth", new LuaInterface.LuaCSFunction(GameUnitWrap.AddNormalDisStealth));
		L.RegFunction("DelNormalDisStealth", new LuaInterface.LuaCSFunction(GameUnitWrap.DelNormalDisStealth));
		L.RegFunction("AddSupernormalDisStealth", new LuaInterface.LuaCSFunction(GameUnitWrap.AddSupernormalDisStealth));
		L.RegFunction("DelSupernormalDisStealth", new LuaInterface.LuaCSFunction(GameUnitWrap.DelSupernormalDisStealth));
		L.RegFunction("AddDisMagicState", new LuaInterface.LuaCSFunction(GameUnitWrap.AddDisMagicState));
		L.RegFunction("AddInvinDisAttack", new LuaInterface.LuaCSFunction(GameUnitWrap.AddInvinDisAttack));
		L.RegFunction("DelInvinDisAttack", new LuaInterface.LuaCSFunction(GameUnitWrap.DelInvinDisAttack));
		L.RegFunction("AddInvin", new LuaInterface.LuaCSFunction(GameUnitWrap.AddInvin));
		L.RegFunction("DelInvin", new LuaInterface.LuaCSFunction(GameUnitWrap.DelInvin));
		L.RegFunction("AddStakes", new LuaInterface.LuaCSFunction(GameUnitWrap.AddStakes));
		L.RegFunction("DelStakes", new LuaInterface.LuaCSFunction(GameUnitWrap.DelStakes));
		L.RegFunction("HasStealth", new LuaInterface.LuaCSFunction(GameUnitWrap.HasStealth));
		L.RegFunction("IsView", new LuaInterface.LuaCSFunction(GameUnitWrap.IsView));
		L.RegFunction("IsViewBlock", new LuaInterface.LuaCSFunction(GameUnitWrap.IsViewBlock));
		// The faction view, observer and shelter entries are bound like every other function.
		// HasStealth, IsView and IsViewBlock are the registered queries, while DisStealthList
		// below is read-only.
		L.RegFunction("JoinFactionView", new LuaInterface.LuaCSFunction(GameUnitWrap.JoinFactionView));
		L.RegFunction("DisjoinFactionView", new LuaInterface.LuaCSFunction(GameUnitWrap.DisjoinFactionView));
		L.RegFunction("AddFactionViewedListen", new LuaInterface.LuaCSFunction(GameUnitWrap.AddFactionViewedListen));
		L.RegFunction("DelFactionViewedListen", new LuaInterface.LuaCSFunction(GameUnitWrap.DelFactionViewedListen));
		L.RegFunction("AddToFactionView", new LuaInterface.LuaCSFunction(GameUnitWrap.AddToFactionView));
		L.RegFunction("DelFromFactionView", new LuaInterface.LuaCSFunction(GameUnitWrap.DelFromFactionView));
		L.RegFunction("AddToFactionObserver", new LuaInterface.LuaCSFunction(GameUnitWrap.AddToFactionObserver));
		L.RegFunction("DelFromFactionObserver", new LuaInterface.LuaCSFunction(GameUnitWrap.DelFromFactionObserver));
		L.RegFunction("OnEnterShelter", new LuaInterface.LuaCSFunction(GameUnitWrap.OnEnterShelter));
		L.RegFunction("OnLeaveShelter", new LuaInterface.LuaCSFunction(GameUnitWrap.OnLeaveShelter));
		L.RegFunction("UpdateShelterStealth", new LuaInterface.LuaCSFunction(GameUnitWrap.UpdateShelterStealth));
		L.RegFunction("OpenFactionViewDetector", new LuaInterface.LuaCSFunction(GameUnitWrap.OpenFactionViewDetector));
		L.RegFunction("CloseFactionViewDetector", new LuaInterface.LuaCSFunction(GameUnitWrap.CloseFactionViewDetector));
		// "New" is the name scripts use to construct a GameUnit, and it points at _CreateGameUnit
		// below. Calling GameUnit.New() with no arguments pushes a fresh instance; anything else
		// reports a Lua error.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(GameUnitWrap._CreateGameUnit));
		// __tostring is the Lua metamethod that tostring and print consult. It goes to ToLua's
		// shared op_ToString rather than to a GameUnit-specific wrapper, so the text comes from
		// that helper.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar takes a getter and a setter. A null setter, as here, makes the variable read-only
		// from scripts, because an assignment has no setter to reach.
		L.RegVar("MoveRotateSpeed", new LuaInterface.LuaCSFunction(GameUnitWrap.get_MoveRotateSpeed), null);
		L.RegVar("NormalRotateSpeed", new LuaInterface.LuaCSFunction(GameUnitWrap.get_NormalRotateSpeed), null);
		// AssistantList and PositiveDmgList have both accessors, so scripts can assign them as
		// well as read them. The matching tick values AssistantTick and PositiveDmgTick are also
		// writable further down.
		L.RegVar("AssistantList", new LuaInterface.LuaCSFunction(GameUnitWrap.get_AssistantList), new LuaInterface.LuaCSFunction(GameUnitWrap.set_AssistantList));
		L.RegVar("PositiveDmgList", new LuaInterface.LuaCSFunction(GameUnitWrap.get_PositiveDmgList), new LuaInterface.LuaCSFunction(GameUnitWrap.set_PositiveDmgList));
		L.RegVar("EntityStateType", new LuaInterface.LuaCSFunction(GameUnitWrap.get_EntityStateType), new LuaInterface.LuaCSFunction(GameUnitWrap.set_EntityStateType));
		L.RegVar("StartYaw", new LuaInterface.LuaCSFunction(GameUnitWrap.get_StartYaw), new LuaInterface.LuaCSFunction(GameUnitWrap.set_StartYaw));
		L.RegVar("StartPosition", new LuaInterface.LuaCSFunction(GameUnitWrap.get_StartPosition), new LuaInterface.LuaCSFunction(GameUnitWrap.set_StartPosition));
		// Type has no setter, so scripts cannot assign it. SetType, registered as a function at
		// the top, is the only path this registration offers for changing it.
		L.RegVar("Type", new LuaInterface.LuaCSFunction(GameUnitWrap.get_Type), null);
		// Faction and, just below, MoveSpeed are among the few variables with both accessors.
		// Scripts can assign them directly without going through a method.
		L.RegVar("Faction", new LuaInterface.LuaCSFunction(GameUnitWrap.get_Faction), new LuaInterface.LuaCSFunction(GameUnitWrap.set_Faction));
		L.RegVar("FleeDist", new LuaInterface.LuaCSFunction(GameUnitWrap.get_FleeDist), null);
		L.RegVar("MoveSpeed", new LuaInterface.LuaCSFunction(GameUnitWrap.get_MoveSpeed), new LuaInterface.LuaCSFunction(GameUnitWrap.set_MoveSpeed));
		L.RegVar("ImmunityProperty", new LuaInterface.LuaCSFunction(GameUnitWrap.get_ImmunityProperty), null);
		L.RegVar("BodyRadius", new LuaInterface.LuaCSFunction(GameUnitWrap.get_BodyRadius), null);
		// ApplyEntity, ApplyPosition and ApplyPosList are read-only. GetApplyTarget, registered
		// above, is the function whose name relates to them.
		L.RegVar("ApplyEntity", new LuaInterface.LuaCSFunction(GameUnitWrap.get_ApplyEntity), null);
		L.RegVar("ApplyPosition", new LuaInterface.LuaCSFunction(GameUnitWrap.get_ApplyPosition), null);
		L.RegVar("ApplyPosList", new LuaInterface.LuaCSFunction(GameUnitWrap.get_ApplyPosList), null);
		L.RegVar("MoveTarget", new LuaInterface.LuaCSFunction(GameUnitWrap.get_MoveTarget), null);
		L.RegVar("SkillSpell", new LuaInterface.LuaCSFunction(GameUnitWrap.get_SkillSpell), null);
		L.RegVar("PhysicsSpell", new LuaInterface.LuaCSFunction(GameUnitWrap.get_PhysicsSpell), null);
		L.RegVar("Info", new LuaInterface.LuaCSFunction(GameUnitWrap.get_Info), null);
		L.RegVar("Loot", new LuaInterface.LuaCSFunction(GameUnitWrap.get_Loot), null);
		L.RegVar("Property", new LuaInterface.LuaCSFunction(GameUnitWrap.get_Property), null);
		L.RegVar("EventHandler", new LuaInterface.LuaCSFunction(GameUnitWrap.get_EventHandler), null);
		L.RegVar("ViewDetector", new LuaInterface.LuaCSFunction(GameUnitWrap.get_ViewDetector), null);
		L.RegVar("AutoAtkDetector", new LuaInterface.LuaCSFunction(GameUnitWrap.get_AutoAtkDetector), null);
		L.RegVar("EntityTraces", new LuaInterface.LuaCSFunction(GameUnitWrap.get_EntityTraces), null);
		L.RegVar("DestroyTimeNode", new LuaInterface.LuaCSFunction(GameUnitWrap.get_DestroyTimeNode), null);
		L.RegVar("RewardConfig", new LuaInterface.LuaCSFunction(GameUnitWrap.get_RewardConfig), null);
		L.RegVar("FightStatics", new LuaInterface.LuaCSFunction(GameUnitWrap.get_FightStatics), null);
		L.RegVar("PersonalSlots", new LuaInterface.LuaCSFunction(GameUnitWrap.get_PersonalSlots), null);
		L.RegVar("CommonSlots", new LuaInterface.LuaCSFunction(GameUnitWrap.get_CommonSlots), null);
		L.RegVar("EquipmentSlots", new LuaInterface.LuaCSFunction(GameUnitWrap.get_EquipmentSlots), null);
		L.RegVar("FollowGroup", new LuaInterface.LuaCSFunction(GameUnitWrap.get_FollowGroup), null);
		// EntityControllor is writable, and its name has to stay exactly as written for scripts to
		// reach it.
		L.RegVar("EntityControllor", new LuaInterface.LuaCSFunction(GameUnitWrap.get_EntityControllor), new LuaInterface.LuaCSFunction(GameUnitWrap.set_EntityControllor));
		L.RegVar("FSM", new LuaInterface.LuaCSFunction(GameUnitWrap.get_FSM), null);
		L.RegVar("FSMState", new LuaInterface.LuaCSFunction(GameUnitWrap.get_FSMState), null);
		// AutoAtkActive can only be read here; SetAutoAtkActive is the registered setter.
		L.RegVar("AutoAtkActive", new LuaInterface.LuaCSFunction(GameUnitWrap.get_AutoAtkActive), null);
		L.RegVar("AssistantTick", new LuaInterface.LuaCSFunction(GameUnitWrap.get_AssistantTick), new LuaInterface.LuaCSFunction(GameUnitWrap.set_AssistantTick));
		L.RegVar("PositiveDmgTick", new LuaInterface.LuaCSFunction(GameUnitWrap.get_PositiveDmgTick), new LuaInterface.LuaCSFunction(GameUnitWrap.set_PositiveDmgTick));
		L.RegVar("TracePosNode", new LuaInterface.LuaCSFunction(GameUnitWrap.get_TracePosNode), null);
		L.RegVar("PhysicsDmgList", new LuaInterface.LuaCSFunction(GameUnitWrap.get_PhysicsDmgList), null);
		L.RegVar("MagicDmgList", new LuaInterface.LuaCSFunction(GameUnitWrap.get_MagicDmgList), null);
		L.RegVar("DmgedList", new LuaInterface.LuaCSFunction(GameUnitWrap.get_DmgedList), null);
		L.RegVar("ChargeMovableFlag", new LuaInterface.LuaCSFunction(GameUnitWrap.get_ChargeMovableFlag), null);
		L.RegVar("ChargeYaw", new LuaInterface.LuaCSFunction(GameUnitWrap.get_ChargeYaw), null);
		L.RegVar("ChargeDuration", new LuaInterface.LuaCSFunction(GameUnitWrap.get_ChargeDuration), null);
		L.RegVar("BlowUpHeight", new LuaInterface.LuaCSFunction(GameUnitWrap.get_BlowUpHeight), null);
		// CurrentSpellID is the only writable variable among the spell, aura and cache entries in
		// this block. Every other variable from here to the end has a null setter.
		L.RegVar("CurrentSpellID", new LuaInterface.LuaCSFunction(GameUnitWrap.get_CurrentSpellID), new LuaInterface.LuaCSFunction(GameUnitWrap.set_CurrentSpellID));
		L.RegVar("AuraChannels", new LuaInterface.LuaCSFunction(GameUnitWrap.get_AuraChannels), null);
		L.RegVar("CachePos", new LuaInterface.LuaCSFunction(GameUnitWrap.get_CachePos), null);
		L.RegVar("CacheSpellHandle", new LuaInterface.LuaCSFunction(GameUnitWrap.get_CacheSpellHandle), null);
		L.RegVar("CacheEffectList", new LuaInterface.LuaCSFunction(GameUnitWrap.get_CacheEffectList), null);
		L.RegVar("StateProperty", new LuaInterface.LuaCSFunction(GameUnitWrap.get_StateProperty), null);
		L.RegVar("StatePropertyEx", new LuaInterface.LuaCSFunction(GameUnitWrap.get_StatePropertyEx), null);
		L.RegVar("DisStealthList", new LuaInterface.LuaCSFunction(GameUnitWrap.get_DisStealthList), null);
		// Closes GameUnit's class table. Every RegFunction and RegVar for this type has to come
		// before this call to be placed in GameUnit's table.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method through a function pointer on
	/// ahead-of-time compiled Mono/IL2CPP platforms. Its delegate type must match the LuaCSFunction
	/// signature this method is registered under. Without the attribute the binding can still work
	/// in a JIT environment yet fail on AOT targets.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGameUnit(System.IntPtr L)
	{
		// result is assigned on every path and returned once. It holds either the count of values
		// pushed for Lua or the value returned by one of the error helpers.
		int result;
		// The try turns any managed exception, for instance one thrown by GameUnit's constructor,
		// into a Lua error through toluaL_exception. Without it, the exception would propagate
		// into the native Lua call frames.
		try
		{
			// lua_gettop gives the number of values on this call's stack, which is the argument
			// count. GameUnit.New() gives 0. GameUnit.New(5) gives 1. GameUnit:New() passes the
			// class table as an implicit first argument, so it also gives 1.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Only the zero-argument form is accepted. Any non-zero count, including the
			// colon-call case, goes to the error branch, because no constructor with parameters is
			// bound.
			if (num == 0)
			{
				// No further setup happens in this wrapper, so the object reaches Lua exactly as
				// the parameterless constructor leaves it.
				GameUnit o = new GameUnit();
				// PushObject leaves a reference to the new object on the Lua stack, so the script
				// receives it as the call's result.
				LuaInterface.ToLua.PushObject(L, o);
				// Returning 1 tells Lua that exactly one value was pushed, so GameUnit.New()
				// evaluates to the new object. Returning 0 would make the call produce no values
				// even though one was pushed.
				result = 1;
			}
			else
			{
				// luaL_throw reports a Lua error carrying this message to the calling script. Its
				// int result is stored only so that every branch leaves something in result.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameUnit.New");
			}
		}
		catch (System.Exception e)
		{
			// A failure during construction or pushing surfaces in the calling script as a Lua
			// error rather than as an unhandled managed exception.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		// This is the single exit point, so the value returned always comes from whichever branch
		// ran.
		return result;
	}
}
