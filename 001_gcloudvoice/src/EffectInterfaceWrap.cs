/*
 * Exposes EffectInterface to Lua through ToLua. Register declares the class with object as its
 * base and binds nine Lua names, plus __tostring, to static callbacks. Each callback checks for an
 * exact argument count, reads the instance from stack slot 1 and any extra arguments from the
 * following slots, calls the matching C# method, and returns 0. Any exception is passed to
 * LuaDLL.toluaL_exception, and its value is returned instead.
 */
using System;
using LuaInterface;
using UnityEngine;

public class EffectInterfaceWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction call up to EndClass attaches to this class, so new bindings must be
		// added between these two calls.
		L.BeginClass(typeof(EffectInterface), typeof(object), null);
		L.RegFunction("End", new LuaCSFunction(End));
		L.RegFunction("Destroy", new LuaCSFunction(Destroy));
		L.RegFunction("SetActive", new LuaCSFunction(SetActive));
		L.RegFunction("SetLevel", new LuaCSFunction(SetLevel));
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("ReBack", new LuaCSFunction(ReBack));
		L.RegFunction("Stop", new LuaCSFunction(Stop));
		L.RegFunction("EndDestroy", new LuaCSFunction(EndDestroy));
		L.RegFunction("ImmediateDel", new LuaCSFunction(ImmediateDel));
		// Uses ToLua's shared op_ToString so that Lua's tostring works on an instance.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the static method be marshalled as a native Lua callback on AOT platforms
	/// such as IL2CPP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int End(IntPtr L)
	{
		try
		{
			// A count of 1 means only the instance, so Lua calls it with colon syntax, as in
			// effect:End().
			ToLua.CheckArgsCount(L, 1);
			EffectInterface obj = (EffectInterface)ToLua.CheckObject(L, 1, typeof(EffectInterface));
			obj.End();
			// A return of 0 tells Lua that no results were pushed.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EffectInterface obj = (EffectInterface)ToLua.CheckObject(L, 1, typeof(EffectInterface));
			obj.Destroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EffectInterface obj = (EffectInterface)ToLua.CheckObject(L, 1, typeof(EffectInterface));
			// Rejects anything that is not a Lua boolean instead of treating it as truthy.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActive(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EffectInterface obj = (EffectInterface)ToLua.CheckObject(L, 1, typeof(EffectInterface));
			// luaL_checknumber returns a double, and the cast truncates toward zero, so 2.7
			// becomes level 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLevel(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			EffectInterface obj = (EffectInterface)ToLua.CheckObject(L, 1, typeof(EffectInterface));
			// Slot 2 becomes Init's first provider and slot 3 its second, so Lua must pass them in
			// that order.
			ViProvider<ViInt3> arg0 = (ViProvider<ViInt3>)ToLua.CheckObject(L, 2, typeof(ViProvider<ViInt3>));
			ViProvider<ViInt3> arg1 = (ViProvider<ViInt3>)ToLua.CheckObject(L, 3, typeof(ViProvider<ViInt3>));
			obj.Init(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EffectInterface obj = (EffectInterface)ToLua.CheckObject(L, 1, typeof(EffectInterface));
			obj.ReBack();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EffectInterface obj = (EffectInterface)ToLua.CheckObject(L, 1, typeof(EffectInterface));
			obj.Stop();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EffectInterface obj = (EffectInterface)ToLua.CheckObject(L, 1, typeof(EffectInterface));
			obj.EndDestroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ImmediateDel(IntPtr L)
	{
		try
		{
			// Like the other single-argument callbacks, this fails if Lua passes anything besides
			// the instance.
			ToLua.CheckArgsCount(L, 1);
			EffectInterface obj = (EffectInterface)ToLua.CheckObject(L, 1, typeof(EffectInterface));
			obj.ImmediateDel();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
