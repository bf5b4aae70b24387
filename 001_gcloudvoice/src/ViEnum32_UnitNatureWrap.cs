/*
 * Exposes the value type ViEnum32<UnitNature> to Lua as ViEnum32_UnitNature. It has a constructor
 * taking zero or one number and a read-only Value property.
 */
using System;
using LuaInterface;

public class ViEnum32_UnitNatureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ViEnum32<UnitNature>), null, "ViEnum32_UnitNature");
		L.RegFunction("New", new LuaCSFunction(ViEnum32_UnitNatureWrap._CreateViEnum32_UnitNature));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("Value", new LuaCSFunction(ViEnum32_UnitNatureWrap.get_Value), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateViEnum32_UnitNature(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The Lua number is truncated toward zero by the int cast. For example, New(3.7)
				// wraps the value 3.
				int value = (int)LuaDLL.luaL_checknumber(L, 1);
				ViEnum32<UnitNature> arg = new ViEnum32<UnitNature>(value);
				// PushValue is used because ViEnum32 is a struct, not a reference type.
				ToLua.PushValue(L, arg);
				result = 1;
			}
			else if (num == 0)
			{
				// With no argument, New yields default(ViEnum32<UnitNature>), whose fields are all
				// zero.
				ViEnum32<UnitNature> arg2 = default(ViEnum32<UnitNature>);
				ToLua.PushValue(L, arg2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViEnum32<UnitNature>.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Value(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Unboxing a null obj into the struct throws. The catch then reports the failure as
			// indexing Value on a nil value.
			ViEnum32<UnitNature> viEnum = (ViEnum32<UnitNature>)obj;
			LuaDLL.lua_pushinteger(L, viEnum.Value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Value on a nil value" : e.Message);
		}
		return result;
	}
}
