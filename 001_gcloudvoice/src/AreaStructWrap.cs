/*
*Please do not modify this file. All changes will be lost when file is re-generated.
*/
using System;
using LuaInterface;

/// <summary>
/// Binds AreaStruct for Lua with an IsEmpty method, a New constructor and three properties that Lua
/// can both read and write.
/// </summary>
public class AreaStructWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AreaStruct), null, null);
		L.RegFunction("IsEmpty", IsEmpty);
		L.RegFunction("New", _CreateAreaStruct);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Type", get_Type, set_Type);
		L.RegVar("MinRange", get_MinRange, set_MinRange);
		L.RegVar("MaxRange", get_MaxRange, set_MaxRange);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAreaStruct(IntPtr L)
	{
		// New takes no arguments and pushes a default AreaStruct by value.
		ToLua.PushValue(L, new AreaStruct());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEmpty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AreaStruct obj = (AreaStruct)ToLua.CheckObject(L, 1, typeof(AreaStruct));
			bool o = obj.IsEmpty();
			LuaDLL.lua_pushboolean(L, o);
			// IsEmpty pushes its boolean first and then writes obj back to slot 1. That write
			// leaves the boolean as the single value returned.
			ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AreaStruct obj = (AreaStruct)o;
			// Type holds a ViEnum32 of AreaType rather than the bare enum, and it is pushed by
			// value.
			ViEnum32<AreaType> ret = obj.Type;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MinRange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AreaStruct obj = (AreaStruct)o;
			int ret = obj.MinRange;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MinRange on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxRange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AreaStruct obj = (AreaStruct)o;
			int ret = obj.MaxRange;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxRange on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AreaStruct obj = (AreaStruct)o;
			// The new Type value must already be a ViEnum32 of AreaType; CheckObject raises a Lua
			// error for any other value.
			ViEnum32<AreaType> arg0 = (ViEnum32<AreaType>)ToLua.CheckObject(L, 2, typeof(ViEnum32<AreaType>));
			obj.Type = arg0;
			// Each setter changes obj, which is a local copy when AreaStruct is held by value.
			// Writing it back to slot 1 is what makes the assignment visible on the Lua side.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MinRange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AreaStruct obj = (AreaStruct)o;
			// luaL_checknumber rejects non-numbers, and the int cast drops the fraction toward
			// zero, so 3.9 becomes 3 and -3.9 becomes -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MinRange = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MinRange on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxRange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AreaStruct obj = (AreaStruct)o;
			// MaxRange is converted the same way as MinRange; nothing here compares the two
			// ranges.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxRange = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxRange on a nil value" : e.Message);
		}
	}
}
