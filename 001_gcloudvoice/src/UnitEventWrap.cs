/*
 * Exposes the UnitEvent enum to Lua through ToLua, so that scripts can read its members as
 * constants and turn plain integers back into UnitEvent values. Register is the only entry point.
 * It opens an enum table, binds every member name to a getter, adds IntToEnum, and closes the
 * table. The order matters: every RegVar and RegFunction must come between BeginEnum and EndEnum,
 * or it is not attached to the UnitEvent table. Each getter pushes one fixed enum value and
 * reports one result, so a field read from Lua always gives the same UnitEvent value.
 */
using System;

using LuaInterface;

public class UnitEventWrap
{

	public static void Register(LuaState L)
	{
		// Starts the enum table for UnitEvent. Every registration after this line, up to EndEnum,
		// becomes a field of that table on the Lua side.
		L.BeginEnum(typeof(UnitEvent));
		// The third argument is the setter, and null registers none. Lua can read these fields but
		// has no assignment hook for them. Each Lua name is the exact C# member name, so scripts
		// must spell it the same way.
		L.RegVar("Move_Start", new LuaCSFunction(get_Move_Start), null);
		L.RegVar("Move_End", new LuaCSFunction(get_Move_End), null);
		L.RegVar("Attack_Start", new LuaCSFunction(get_Attack_Start), null);
		L.RegVar("Attack_End", new LuaCSFunction(get_Attack_End), null);
		// The Lua key is the member name exactly as declared in UnitEvent, so scripts have to
		// write Attack_Critiacl with this spelling.
		L.RegVar("Attack_Critiacl", new LuaCSFunction(get_Attack_Critiacl), null);
		L.RegVar("Spell_Start", new LuaCSFunction(get_Spell_Start), null);
		L.RegVar("Spell_End", new LuaCSFunction(get_Spell_End), null);
		L.RegVar("Spell_Critiacl", new LuaCSFunction(get_Spell_Critiacl), null);
		L.RegVar("Start_SpellCooling", new LuaCSFunction(get_Start_SpellCooling), null);
		L.RegVar("End_SpellCooling", new LuaCSFunction(get_End_SpellCooling), null);
		L.RegVar("Start_SpellCountDown", new LuaCSFunction(get_Start_SpellCountDown), null);
		L.RegVar("End_SpellCountDown", new LuaCSFunction(get_End_SpellCountDown), null);
		L.RegVar("PhysicsDmg", new LuaCSFunction(get_PhysicsDmg), null);
		L.RegVar("MagicDmg", new LuaCSFunction(get_MagicDmg), null);
		L.RegVar("Dmg", new LuaCSFunction(get_Dmg), null);
		L.RegVar("PhysicsDmged", new LuaCSFunction(get_PhysicsDmged), null);
		L.RegVar("MagicDmged", new LuaCSFunction(get_MagicDmged), null);
		L.RegVar("Dmged", new LuaCSFunction(get_Dmged), null);
		L.RegVar("PhysicsJook", new LuaCSFunction(get_PhysicsJook), null);
		L.RegVar("MagicJook", new LuaCSFunction(get_MagicJook), null);
		L.RegVar("Crits", new LuaCSFunction(get_Crits), null);
		L.RegVar("Miss", new LuaCSFunction(get_Miss), null);
		L.RegVar("HP0", new LuaCSFunction(get_HP0), null);
		L.RegVar("Kill", new LuaCSFunction(get_Kill), null);
		L.RegVar("Death", new LuaCSFunction(get_Death), null);
		L.RegVar("Revival", new LuaCSFunction(get_Revival), null);
		L.RegVar("Assist", new LuaCSFunction(get_Assist), null);
		L.RegVar("Add_Faction_Viewed", new LuaCSFunction(get_Add_Faction_Viewed), null);
		L.RegVar("Del_Faction_Viewed", new LuaCSFunction(get_Del_Faction_Viewed), null);
		L.RegVar("View_Emerge", new LuaCSFunction(get_View_Emerge), null);
		L.RegVar("View_Vanish", new LuaCSFunction(get_View_Vanish), null);
		L.RegVar("View_Emerge_Friend", new LuaCSFunction(get_View_Emerge_Friend), null);
		L.RegVar("View_Emerge_Enemy", new LuaCSFunction(get_View_Emerge_Enemy), null);
		L.RegVar("View_Vanish_Friend", new LuaCSFunction(get_View_Vanish_Friend), null);
		L.RegVar("View_Vanish_Enemy", new LuaCSFunction(get_View_Vanish_Enemy), null);
		L.RegVar("Item_Use", new LuaCSFunction(get_Item_Use), null);
		L.RegVar("Item_Buy", new LuaCSFunction(get_Item_Buy), null);
		L.RegVar("Item_Sale", new LuaCSFunction(get_Item_Sale), null);
		L.RegVar("Set_Pos", new LuaCSFunction(get_Set_Pos), null);
		L.RegVar("Start_BackHome", new LuaCSFunction(get_Start_BackHome), null);
		L.RegVar("Break_BackHome", new LuaCSFunction(get_Break_BackHome), null);
		L.RegVar("End_BackHome", new LuaCSFunction(get_End_BackHome), null);
		L.RegVar("ChangeSkill", new LuaCSFunction(get_ChangeSkill), null);
		L.RegVar("Skill_Upgrade", new LuaCSFunction(get_Skill_Upgrade), null);
		L.RegVar("HeroDie", new LuaCSFunction(get_HeroDie), null);
		L.RegVar("BossDie", new LuaCSFunction(get_BossDie), null);
		L.RegVar("GameStatics_Change", new LuaCSFunction(get_GameStatics_Change), null);
		L.RegVar("RouteMove_End", new LuaCSFunction(get_RouteMove_End), null);
		L.RegVar("Spell_Mark1", new LuaCSFunction(get_Spell_Mark1), null);
		L.RegVar("Assistant", new LuaCSFunction(get_Assistant), null);
		L.RegVar("PositiveDmg", new LuaCSFunction(get_PositiveDmg), null);
		// Max is registered like any other member. Lua sees it as just another UnitEvent value,
		// not as a count or a limit.
		L.RegVar("Max", new LuaCSFunction(get_Max), null);
		// Registered as a function, not a field, because it takes an argument. Lua calls it as
		// UnitEvent.IntToEnum(n).
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		// Closes the UnitEvent table. Anything registered after this line would not belong to the
		// enum.
		L.EndEnum();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback under
	/// ahead-of-time compilation. Every getter and IntToEnum below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Move_Start(IntPtr L)
	{
		// Pushes the enum value as a ToLua enum object, not as a bare number, so Lua code compares
		// it with other UnitEvent values.
		ToLua.Push(L, UnitEvent.Move_Start);
		// Following the Lua C API convention, the returned 1 is the number of values this function
		// left on the stack for the caller.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Move_End(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Move_End);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Attack_Start(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Attack_Start);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Attack_End(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Attack_End);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Attack_Critiacl(IntPtr L)
	{
		// Same pattern as every getter here: push one constant and return 1. The enum member keeps
		// the spelling it was declared with.
		ToLua.Push(L, UnitEvent.Attack_Critiacl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Spell_Start(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Spell_Start);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Spell_End(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Spell_End);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Spell_Critiacl(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Spell_Critiacl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Start_SpellCooling(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Start_SpellCooling);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_End_SpellCooling(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.End_SpellCooling);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Start_SpellCountDown(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Start_SpellCountDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_End_SpellCountDown(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.End_SpellCountDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsDmg(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.PhysicsDmg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDmg(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.MagicDmg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dmg(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Dmg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsDmged(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.PhysicsDmged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDmged(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.MagicDmged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dmged(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Dmged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsJook(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.PhysicsJook);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicJook(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.MagicJook);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Crits(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Crits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Miss(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Miss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HP0(IntPtr L)
	{
		// A plain field read with no state and no arguments, so it cannot fail.
		ToLua.Push(L, UnitEvent.HP0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Kill(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Kill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Death(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Death);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Revival(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Revival);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Assist(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Assist);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Add_Faction_Viewed(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Add_Faction_Viewed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Del_Faction_Viewed(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Del_Faction_Viewed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_View_Emerge(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.View_Emerge);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_View_Vanish(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.View_Vanish);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_View_Emerge_Friend(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.View_Emerge_Friend);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_View_Emerge_Enemy(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.View_Emerge_Enemy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_View_Vanish_Friend(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.View_Vanish_Friend);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_View_Vanish_Enemy(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.View_Vanish_Enemy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item_Use(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Item_Use);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item_Buy(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Item_Buy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item_Sale(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Item_Sale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Set_Pos(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Set_Pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Start_BackHome(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Start_BackHome);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Break_BackHome(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Break_BackHome);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_End_BackHome(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.End_BackHome);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChangeSkill(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.ChangeSkill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Skill_Upgrade(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Skill_Upgrade);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroDie(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.HeroDie);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BossDie(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.BossDie);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameStatics_Change(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.GameStatics_Change);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RouteMove_End(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.RouteMove_End);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Spell_Mark1(IntPtr L)
	{
		// Spell_Mark1 is bound with the same read-only getter as the others. Nothing in this
		// wrapper gives it any special meaning.
		ToLua.Push(L, UnitEvent.Spell_Mark1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Assistant(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.Assistant);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PositiveDmg(IntPtr L)
	{
		ToLua.Push(L, UnitEvent.PositiveDmg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Max(IntPtr L)
	{
		// Pushes Max exactly as it is declared. This wrapper checks no range against it.
		ToLua.Push(L, UnitEvent.Max);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber returns a double. The int cast truncates toward zero, so 3.9 becomes 3 and
		// -2.5 becomes -2. A value Lua cannot convert to a number reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does not check the value. An integer such as 999 gives a UnitEvent with no
		// named member, and it is pushed as is.
		UnitEvent o = (UnitEvent)arg0;
		ToLua.Push(L, o);
		// Returns 1 because one converted enum value is left on the stack.
		return 1;
	}
}
