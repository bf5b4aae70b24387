/*
 * Exposes the FollowerType enum to Lua as read-only FOLLOWER and FREE values, plus IntToEnum for
 * turning a number into the enum.
 */
using System;
using LuaInterface;

public class FollowerTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FollowerType));
		L.RegVar("FOLLOWER", get_FOLLOWER, null);
		L.RegVar("FREE", get_FREE, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FOLLOWER(IntPtr L)
	{
		ToLua.Push(L, FollowerType.FOLLOWER);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FREE(IntPtr L)
	{
		ToLua.Push(L, FollowerType.FREE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number is truncated to int and cast without checking it against the named members,
		// so 5 yields a FollowerType holding 5.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FollowerType o = (FollowerType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
