/// <summary>
/// Exposes every member of the EntityPropertyDef enum to Lua as a read-only field, and adds an
/// IntToEnum function that turns a Lua number into an enum value. Register has to run against a
/// LuaState before Lua code can reach any of these names. It opens an enum table with BeginEnum,
/// binds each Lua name to one static getter, and closes the table with EndEnum. Each getter is a
/// native-callable callback that pushes one constant onto the calling state's stack and reports one
/// result. No state is kept between calls: values come only from the enum itself and, for
/// IntToEnum, from the argument on the Lua stack.
/// </summary>
public class EntityPropertyDefWrap
{
	/// <summary>
	/// The constructor does nothing. Every member that does work is static, so no instance is
	/// needed to register or serve these bindings.
	/// </summary>
	public EntityPropertyDefWrap()
	{
	}
	/// <summary>
	/// Binds the enum into the given LuaState. Every RegVar and RegFunction call that belongs to
	/// this enum has to sit between BeginEnum and EndEnum, because that pair brackets the table the
	/// names are attached to.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the table for EntityPropertyDef. The registrations that follow attach to it until
		// EndEnum closes it.
		L.BeginEnum(typeof(EntityPropertyDef));
		// Each RegVar pairs a Lua field name with a getter and passes null as the setter, so Lua
		// gets read access only. Lua code looks fields up by the string, so each string must match
		// the getter it names. If a name were paired with another member's getter, Lua would
		// silently get the wrong value under that name.
		L.RegVar("Faction", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_Faction), null);
		L.RegVar("Level", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_Level), null);
		L.RegVar("HP", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_HP), null);
		L.RegVar("MP", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MP), null);
		L.RegVar("View", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_View), null);
		L.RegVar("Energy", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_Energy), null);
		L.RegVar("MaxEnergy", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MaxEnergy), null);
		L.RegVar("EnergyRecoverPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_EnergyRecoverPerc), null);
		L.RegVar("EnergyRecoverValue", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_EnergyRecoverValue), null);
		// The members with 0, 1 and 2 suffixes are separate enum members. Each has its own getter
		// and appears in Lua as its own field; nothing here combines them.
		L.RegVar("MaxHP0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MaxHP0), null);
		L.RegVar("MaxHP1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MaxHP1), null);
		L.RegVar("MaxHP2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MaxHP2), null);
		L.RegVar("MaxMP0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MaxMP0), null);
		L.RegVar("MaxMP1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MaxMP1), null);
		L.RegVar("MaxMP2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MaxMP2), null);
		L.RegVar("MoveSpeed0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MoveSpeed0), null);
		L.RegVar("MoveSpeed1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MoveSpeed1), null);
		L.RegVar("MoveSpeed2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MoveSpeed2), null);
		L.RegVar("PhysicsAtkSpeed0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtkSpeed0), null);
		L.RegVar("PhysicsAtkSpeed1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtkSpeed1), null);
		L.RegVar("PhysicsAtkSpeed2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtkSpeed2), null);
		L.RegVar("PhysicsAtk0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtk0), null);
		L.RegVar("PhysicsAtk1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtk1), null);
		L.RegVar("PhysicsAtk2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtk2), null);
		// Members ending in Perc are bound exactly like the others. The suffix gets no special
		// conversion in this wrapper; the getter pushes the enum member as it is.
		L.RegVar("PhysicsAtkPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtkPerc), null);
		L.RegVar("MagicAtk0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicAtk0), null);
		L.RegVar("MagicAtk1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicAtk1), null);
		L.RegVar("MagicAtk2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicAtk2), null);
		L.RegVar("MagicAtkPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicAtkPerc), null);
		L.RegVar("PhysicsDef0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsDef0), null);
		L.RegVar("PhysicsDef1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsDef1), null);
		L.RegVar("PhysicsDef2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsDef2), null);
		L.RegVar("PhysicsDefPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsDefPerc), null);
		L.RegVar("MagicDef0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicDef0), null);
		L.RegVar("MagicDef1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicDef1), null);
		L.RegVar("MagicDef2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicDef2), null);
		L.RegVar("MagicDefPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicDefPerc), null);
		L.RegVar("PhysicsPenetrate0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsPenetrate0), null);
		L.RegVar("PhysicsPenetrate1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsPenetrate1), null);
		L.RegVar("PhysicsPenetrate2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsPenetrate2), null);
		L.RegVar("PhysicsPenetratePerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsPenetratePerc), null);
		L.RegVar("MagicPenetrate0", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicPenetrate0), null);
		L.RegVar("MagicPenetrate1", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicPenetrate1), null);
		L.RegVar("MagicPenetrate2", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicPenetrate2), null);
		L.RegVar("MagicPenetratePerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicPenetratePerc), null);
		L.RegVar("PhysicsCritPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsCritPerc), null);
		L.RegVar("PhysicsCritProbability", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsCritProbability), null);
		// Jook here, and Sheild further down, are spelled as they stand in the enum. Lua code must
		// use the same spelling to reach these fields.
		L.RegVar("PhysicsJookProbability", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsJookProbability), null);
		L.RegVar("PhysicsMissProbability", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsMissProbability), null);
		L.RegVar("PhysicsDmgPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsDmgPerc), null);
		L.RegVar("PhysicsDmgedPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsDmgedPerc), null);
		L.RegVar("MagicCritPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicCritPerc), null);
		L.RegVar("MagicCritProbability", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicCritProbability), null);
		L.RegVar("MagicJookProbability", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicJookProbability), null);
		L.RegVar("MagicMissProbability", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicMissProbability), null);
		L.RegVar("MagicDmgPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicDmgPerc), null);
		L.RegVar("MagicDmgedPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicDmgedPerc), null);
		L.RegVar("PhysicsVampire", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsVampire), null);
		L.RegVar("MagicVampire", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MagicVampire), null);
		L.RegVar("PhysicsAtkDist", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtkDist), null);
		L.RegVar("PhysicsAtkProbeDist", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtkProbeDist), null);
		L.RegVar("PhysicsAtkChaseFleeDist", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtkChaseFleeDist), null);
		L.RegVar("BodyRadius", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_BodyRadius), null);
		L.RegVar("Exp", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_Exp), null);
		L.RegVar("MaxExp", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MaxExp), null);
		L.RegVar("Gold", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_Gold), null);
		L.RegVar("ReviveTime", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_ReviveTime), null);
		L.RegVar("HPRecoverPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_HPRecoverPerc), null);
		L.RegVar("MPRecoverPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MPRecoverPerc), null);
		L.RegVar("HPRecoverValue", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_HPRecoverValue), null);
		L.RegVar("MPRecoverValue", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MPRecoverValue), null);
		L.RegVar("MonsterExtraDmg", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_MonsterExtraDmg), null);
		L.RegVar("PhysicsAtkSpeedPerc", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_PhysicsAtkSpeedPerc), null);
		L.RegVar("GoldRecoverValue", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_GoldRecoverValue), null);
		L.RegVar("SheildValue", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_SheildValue), null);
		// Max is registered like any other member: a readable field with its own getter.
		L.RegVar("Max", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.get_Max), null);
		// IntToEnum is added through RegFunction rather than RegVar. Lua calls it with an argument
		// instead of reading it as a field.
		L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(EntityPropertyDefWrap.IntToEnum));
		// Closes the table opened by BeginEnum. Any registration meant for this enum has to come
		// before this call.
		L.EndEnum();
	}
	/// <summary>
	/// MonoPInvokeCallback marks the static method as a LuaCSFunction callback invoked from native
	/// Lua code. Unity's ahead-of-time platforms need this mark on managed methods that native code
	/// calls back. Every getter below carries the same attribute for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Faction(System.IntPtr L)
	{
		// L is the raw Lua state of the caller, not the LuaState wrapper passed to Register. The
		// enum member is pushed onto the top of that state's stack.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.Faction);
		// Returning 1 tells Lua that the one value on top of the stack is the result. Returning 0
		// would make the field read as nil even though a value was pushed.
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Level(System.IntPtr L)
	{
		// The getter reads nothing from the stack. Whatever Lua already placed there stays in
		// place, and only the newly pushed top value is returned.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.Level);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HP(System.IntPtr L)
	{
		// The pushed value is a fixed enum member, so repeated reads of HP from Lua always give
		// the same result; nothing here tracks an entity's current state.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.HP);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MP(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MP);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_View(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.View);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Energy(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.Energy);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxEnergy(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MaxEnergy);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EnergyRecoverPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.EnergyRecoverPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EnergyRecoverValue(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.EnergyRecoverValue);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxHP0(System.IntPtr L)
	{
		// Each of the MaxHP, MaxMP and MoveSpeed trios has three getters that differ only in the
		// member pushed. A new numbered member needs both a getter like this and a RegVar line in
		// Register, or Lua cannot see it.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MaxHP0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxHP1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MaxHP1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxHP2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MaxHP2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxMP0(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MaxMP0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxMP1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MaxMP1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxMP2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MaxMP2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MoveSpeed0(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MoveSpeed0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MoveSpeed1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MoveSpeed1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MoveSpeed2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MoveSpeed2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtkSpeed0(System.IntPtr L)
	{
		// The PhysicsAtkSpeed trio follows the same push-one, return-one pattern. The count
		// returned must match the number of values pushed, or Lua reads the wrong slot.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtkSpeed0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtkSpeed1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtkSpeed1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtkSpeed2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtkSpeed2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtk0(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtk0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtk1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtk1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtk2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtk2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtkPerc(System.IntPtr L)
	{
		// PhysicsAtkPerc is pushed as a plain enum member. Any percentage meaning lives in
		// whatever code consumes the value, not here.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtkPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicAtk0(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicAtk0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicAtk1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicAtk1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicAtk2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicAtk2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicAtkPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicAtkPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsDef0(System.IntPtr L)
	{
		// The defence members use the same shape as the attack members: one push, return 1, with
		// no checks, because an enum constant cannot be missing or null.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsDef0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsDef1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsDef1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsDef2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsDef2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsDefPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsDefPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicDef0(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicDef0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicDef1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicDef1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicDef2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicDef2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicDefPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicDefPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsPenetrate0(System.IntPtr L)
	{
		// Each getter is private. Lua reaches it only through the delegate handed to RegVar in
		// Register, so renaming a getter means updating that delegate reference too.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsPenetrate0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsPenetrate1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsPenetrate1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsPenetrate2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsPenetrate2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsPenetratePerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsPenetratePerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicPenetrate0(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicPenetrate0);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicPenetrate1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicPenetrate1);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicPenetrate2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicPenetrate2);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicPenetratePerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicPenetratePerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsCritPerc(System.IntPtr L)
	{
		// Crit, Jook and Miss getters for both physics and magic repeat the same two steps;
		// nothing differs between the physics and magic versions beyond the member pushed.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsCritPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsCritProbability(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsCritProbability);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsJookProbability(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsJookProbability);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsMissProbability(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsMissProbability);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsDmgPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsDmgPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsDmgedPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsDmgedPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicCritPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicCritPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicCritProbability(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicCritProbability);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicJookProbability(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicJookProbability);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicMissProbability(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicMissProbability);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicDmgPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicDmgPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicDmgedPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicDmgedPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsVampire(System.IntPtr L)
	{
		// Vampire getters push their member like the rest. The order of getters in this class does
		// not need to follow the RegVar order, because each is bound by its own delegate.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsVampire);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MagicVampire(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MagicVampire);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtkDist(System.IntPtr L)
	{
		// The three distance members and BodyRadius are enum members too, pushed as such; this
		// wrapper pushes no distance numbers.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtkDist);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtkProbeDist(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtkProbeDist);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtkChaseFleeDist(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtkChaseFleeDist);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BodyRadius(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.BodyRadius);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Exp(System.IntPtr L)
	{
		// Exp, MaxExp and Gold are exposed on the same terms as the combat members, each as a
		// read-only field.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.Exp);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxExp(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MaxExp);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Gold(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.Gold);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ReviveTime(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.ReviveTime);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HPRecoverPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.HPRecoverPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MPRecoverPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MPRecoverPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HPRecoverValue(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.HPRecoverValue);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MPRecoverValue(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MPRecoverValue);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MonsterExtraDmg(System.IntPtr L)
	{
		// MonsterExtraDmg, PhysicsAtkSpeedPerc and GoldRecoverValue are registered near the end of
		// Register, after the recovery members. They are still ordinary fields with no special
		// handling.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.MonsterExtraDmg);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PhysicsAtkSpeedPerc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.PhysicsAtkSpeedPerc);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GoldRecoverValue(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, EntityPropertyDef.GoldRecoverValue);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SheildValue(System.IntPtr L)
	{
		// The getter name keeps the Sheild spelling so that it lines up with both the enum member
		// and the Lua name registered for it.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.SheildValue);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Max(System.IntPtr L)
	{
		// Max is pushed like every other member, with no bounds check or special handling.
		LuaInterface.ToLua.Push(L, EntityPropertyDef.Max);
		return 1;
	}
	/// <summary>
	/// The only callback that reads from the stack: it takes one numeric argument and returns one
	/// enum value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double. Under the Lua C API, a string that looks like
		// a number is converted, and any other value or a missing argument gives 0. The cast to
		// int truncates toward zero, so 3.9 becomes 3 and -2.5 becomes -2.
		int iIn = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The enum cast accepts any int, including one that matches no named member. For example,
		// 1000 yields an EntityPropertyDef holding 1000 rather than an error, so a named member
		// comes out only when the number given matches one.
		EntityPropertyDef value = (EntityPropertyDef)iIn;
		// The converted value is pushed above the argument, which stays at index 1. Lua receives
		// only the top value because the method returns 1.
		LuaInterface.ToLua.Push(L, value);
		// One result is reported, which is the enum value just pushed; the original number
		// argument is not returned.
		return 1;
	}
}
