/*
 * Publishes DmgType to Lua as an enum table of Magic, Physics, MagicHoliness, PhysicsHoliness and
 * None, where each getter pushes its value, plus IntToEnum for converting a number back.
 */
using UnityEngine;
using System;
using LuaInterface;

public class DmgTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DmgType));
		L.RegVar("Magic", get_Magic, null);
		L.RegVar("Physics", get_Physics, null);
		L.RegVar("MagicHoliness", get_MagicHoliness, null);
		L.RegVar("PhysicsHoliness", get_PhysicsHoliness, null);
		L.RegVar("None", get_None, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Magic(IntPtr L)
	{
		ToLua.Push(L, DmgType.Magic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Physics(IntPtr L)
	{
		ToLua.Push(L, DmgType.Physics);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicHoliness(IntPtr L)
	{
		ToLua.Push(L, DmgType.MagicHoliness);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsHoliness(IntPtr L)
	{
		ToLua.Push(L, DmgType.PhysicsHoliness);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, DmgType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// No validation here: lua_tonumber returns 0 for a non-number, a fraction such as 1.9
		// truncates to 1, and an integer matching no member is still cast and pushed as a DmgType.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		DmgType o = (DmgType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
