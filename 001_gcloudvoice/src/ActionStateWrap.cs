/*
 * Exposes the ActionState enum to Lua through tolua. Register opens an enum table named after the
 * type, attaches one read-only getter per member plus an IntToEnum conversion function, and then
 * closes the table. Each getter is a native callback that pushes its enum value onto the Lua stack
 * and reports one result, so Lua code reads names such as ActionState.FIGHT as enum values rather
 * than as raw numbers. Register must run against a live LuaState before any script uses these
 * names.
 */
using System;
using LuaInterface;

public class ActionStateWrap
{
	public static void Register(LuaState L)
	{
		// BeginEnum and EndEnum bracket the registrations, and every RegVar and RegFunction
		// between them lands in the ActionState table, so a new member has to be added inside this
		// pair.
		L.BeginEnum(typeof(ActionState));
		// Passing null as the setter registers only a getter, so Lua can read the member but this
		// binding gives it no way to assign one.
		L.RegVar("FIGHT", new LuaCSFunction(get_FIGHT), null);
		L.RegVar("DEAD", new LuaCSFunction(get_DEAD), null);
		L.RegVar("MOVE", new LuaCSFunction(get_MOVE), null);
		L.RegVar("SWOON", new LuaCSFunction(get_SWOON), null);
		L.RegVar("SILENCE", new LuaCSFunction(get_SILENCE), null);
		L.RegVar("STEALTH", new LuaCSFunction(get_STEALTH), null);
		L.RegVar("DIS_PHYSICS_ATTACK", new LuaCSFunction(get_DIS_PHYSICS_ATTACK), null);
		L.RegVar("DIS_PHYSICS_DAMAGED", new LuaCSFunction(get_DIS_PHYSICS_DAMAGED), null);
		L.RegVar("DIS_MAGIC_ATTACK1", new LuaCSFunction(get_DIS_MAGIC_ATTACK1), null);
		L.RegVar("DIS_MAGIC_ATTACK2", new LuaCSFunction(get_DIS_MAGIC_ATTACK2), null);
		L.RegVar("DIS_MAGIC_ATTACK3", new LuaCSFunction(get_DIS_MAGIC_ATTACK3), null);
		L.RegVar("DIS_MAGIC_DAMAGED", new LuaCSFunction(get_DIS_MAGIC_DAMAGED), null);
		L.RegVar("DIS_STEALTH", new LuaCSFunction(get_DIS_STEALTH), null);
		L.RegVar("DIS_DEAD", new LuaCSFunction(get_DIS_DEAD), null);
		L.RegVar("DIS_MOVE", new LuaCSFunction(get_DIS_MOVE), null);
		L.RegVar("DIS_TURN", new LuaCSFunction(get_DIS_TURN), null);
		L.RegVar("DIS_REVIVE", new LuaCSFunction(get_DIS_REVIVE), null);
		L.RegVar("DIS_HP_RECOVER", new LuaCSFunction(get_DIS_HP_RECOVER), null);
		L.RegVar("DIS_MP_RECOVER", new LuaCSFunction(get_DIS_MP_RECOVER), null);
		L.RegVar("DIS_ENERGY_RECOVER", new LuaCSFunction(get_DIS_ENERGY_RECOVER), null);
		// IntToEnum lets Lua turn a plain number back into an ActionState value, for example a
		// number read from data.
		L.RegFunction("IntToEnum", new LuaCSFunction(ActionStateWrap.IntToEnum));
		L.EndEnum();
	}

	/// <summary>
	/// The attribute marks this static method as a native-callable callback, which AOT platforms
	/// need in order to build a thunk for a delegate handed to native Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FIGHT(IntPtr L)
	{
		ToLua.Push(L, ActionState.FIGHT);
		// Returning 1 tells Lua that exactly one value was pushed as the result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DEAD(IntPtr L)
	{
		ToLua.Push(L, ActionState.DEAD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MOVE(IntPtr L)
	{
		ToLua.Push(L, ActionState.MOVE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SWOON(IntPtr L)
	{
		ToLua.Push(L, ActionState.SWOON);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SILENCE(IntPtr L)
	{
		ToLua.Push(L, ActionState.SILENCE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_STEALTH(IntPtr L)
	{
		ToLua.Push(L, ActionState.STEALTH);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_PHYSICS_ATTACK(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_PHYSICS_ATTACK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_PHYSICS_DAMAGED(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_PHYSICS_DAMAGED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_MAGIC_ATTACK1(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_MAGIC_ATTACK1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_MAGIC_ATTACK2(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_MAGIC_ATTACK2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_MAGIC_ATTACK3(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_MAGIC_ATTACK3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_MAGIC_DAMAGED(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_MAGIC_DAMAGED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_STEALTH(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_STEALTH);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_DEAD(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_DEAD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_MOVE(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_MOVE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_TURN(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_TURN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_REVIVE(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_REVIVE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_HP_RECOVER(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_HP_RECOVER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_MP_RECOVER(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_MP_RECOVER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DIS_ENERGY_RECOVER(IntPtr L)
	{
		ToLua.Push(L, ActionState.DIS_ENERGY_RECOVER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 as a Lua number and truncates toward zero, so 3.9 becomes 3. Under the
		// Lua C API, an argument that is neither a number nor a numeric string reads as 0.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check membership, so any integer yields an ActionState, including
		// values that match no named member.
		ActionState obj = (ActionState)num;
		ToLua.Push(L, obj);
		return 1;
	}
}
