/*
 * Binds Monster, registered with GameUnit as its base type, to Lua. Register maps Lua names to
 * static callbacks that check argument counts and types on the Lua stack, call the Monster method
 * and return no values. The exception is New, which pushes one new Monster. Any exception inside a
 * callback is caught and turned into a Lua error through toluaL_exception.
 */
using System;
using UnityEngine;
using LuaInterface;

public class MonsterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Monster), typeof(GameUnit));
		L.RegFunction("OnEnterSpace", OnEnterSpace);
		L.RegFunction("OnLeaveSpace", OnLeaveSpace);
		L.RegFunction("OnEnterIdleState", OnEnterIdleState);
		L.RegFunction("OnDmgedEventCallback", OnDmgedEventCallback);
		L.RegFunction("New", _CreateMonster);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateMonster(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments creates a Monster; any argument raises a Lua error.
			if (count == 0)
			{
				Monster obj = new Monster();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Monster.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnEnterSpace(IntPtr L)
	{
		try
		{
			// This expects exactly self and one ViSpace. CheckObject raises a Lua error if either
			// value has the wrong type.
			ToLua.CheckArgsCount(L, 2);
			Monster obj = (Monster)ToLua.CheckObject(L, 1, typeof(Monster));
			ViSpace arg0 = (ViSpace)ToLua.CheckObject(L, 2, typeof(ViSpace));
			obj.OnEnterSpace(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnLeaveSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Monster obj = (Monster)ToLua.CheckObject(L, 1, typeof(Monster));
			ViSpace arg0 = (ViSpace)ToLua.CheckObject(L, 2, typeof(ViSpace));
			obj.OnLeaveSpace(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnEnterIdleState(IntPtr L)
	{
		try
		{
			// This takes only self, so Lua must call it as obj:OnEnterIdleState() with no extra
			// values.
			ToLua.CheckArgsCount(L, 1);
			Monster obj = (Monster)ToLua.CheckObject(L, 1, typeof(Monster));
			obj.OnEnterIdleState();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnDmgedEventCallback(IntPtr L)
	{
		try
		{
			// This lets Lua invoke the damage callback directly, with self and an EventParam as
			// the only two values.
			ToLua.CheckArgsCount(L, 2);
			Monster obj = (Monster)ToLua.CheckObject(L, 1, typeof(Monster));
			EventParam arg0 = (EventParam)ToLua.CheckObject(L, 2, typeof(EventParam));
			obj.OnDmgedEventCallback(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
