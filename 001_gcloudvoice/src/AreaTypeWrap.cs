/*
 * Publishes the AreaType enum to Lua. Each of the four read-only fields pushes one member, and
 * IntToEnum turns a Lua number into an AreaType.
 */
using System;
using LuaInterface;

public class AreaTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(AreaType));
		L.RegVar("None", get_None, null);
		L.RegVar("ROUND", get_ROUND, null);
		L.RegVar("RECT", get_RECT, null);
		L.RegVar("SECTOR", get_SECTOR, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, AreaType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ROUND(IntPtr L)
	{
		ToLua.Push(L, AreaType.ROUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RECT(IntPtr L)
	{
		ToLua.Push(L, AreaType.RECT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SECTOR(IntPtr L)
	{
		ToLua.Push(L, AreaType.SECTOR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber does not reject its argument, so a non-number reads as 0. The int cast then
		// truncates, so 2.7 becomes 2, and the result is cast to AreaType without checking that it
		// names a member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);		
		AreaType o = (AreaType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
