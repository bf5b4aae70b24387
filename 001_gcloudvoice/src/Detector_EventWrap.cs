/*
 * Publishes Detector.Event to Lua as an enum table holding Emerge, Vanish and Max, plus IntToEnum
 * for turning a number back into that enum.
 */
using UnityEngine;
using System;
using LuaInterface;

public class Detector_EventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Detector.Event));
		L.RegVar("Emerge", get_Emerge, null);
		L.RegVar("Vanish", get_Vanish, null);
		L.RegVar("Max", get_Max, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Emerge(IntPtr L)
	{
		ToLua.Push(L, Detector.Event.Emerge);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Vanish(IntPtr L)
	{
		ToLua.Push(L, Detector.Event.Vanish);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Max(IntPtr L)
	{
		ToLua.Push(L, Detector.Event.Max);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number instead of raising an error, and the cast does not
		// check that the value names a member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Detector.Event o = (Detector.Event)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
