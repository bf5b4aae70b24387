/*
 * Exposes DmgedEventParam to Lua as a class derived from EventParam, with a New constructor and
 * read-write fields. New builds the object from exactly five arguments and pushes it. Each getter
 * reads one property of the object in slot 1 and pushes it, and each setter reads slot 2 and
 * assigns it to that property. The numeric fields are int, so a Lua number is truncated on the way
 * in, while AtkType is an AttackType. Every callback turns exceptions into Lua errors and names
 * the field when the receiver is nil.
 */
using UnityEngine;
using System;
using LuaInterface;

public class DmgedEventParamWrap
{
	public static void Register(LuaState L)
	{
		// EventParam is given as the base type of the Lua class, and each field below is
		// registered with both a getter and a setter, so scripts can assign them.
		L.BeginClass(typeof(DmgedEventParam), typeof(EventParam), null);
		L.RegFunction("New", _CreateDmgedEventParam);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("DmgedID", get_DmgedID, set_DmgedID);
		L.RegVar("EntityID", get_EntityID, set_EntityID);
		L.RegVar("SpellID", get_SpellID, set_SpellID);
		L.RegVar("Value", get_Value, set_Value);
		L.RegVar("AtkType", get_AtkType, set_AtkType);
		L.EndClass();
	}

	/// <summary>
	/// Accepts only the five-argument form, four numbers then an AttackType, passed in the
	/// constructor's parameter order; any other count reaches luaL_throw with a message naming
	/// DmgedEventParam.New.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDmgedEventParam(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				// Each number is truncated to int, e.g. 12.9 becomes 12, and a non-number raises a
				// Lua error through luaL_checknumber.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				AttackType arg4 = (AttackType)ToLua.CheckObject(L, 5, typeof(AttackType));
				DmgedEventParam obj = new DmgedEventParam(arg0, arg1, arg2, arg3, arg4);
				// One result, the new object, is pushed for the caller.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DmgedEventParam.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters take self from slot 1 and rely on the cast for the type check; a nil receiver
	/// produces the message naming the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DmgedID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			int ret = self.DmgedID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DmgedID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EntityID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			int ret = self.EntityID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EntityID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SpellID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			int ret = self.SpellID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SpellID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Value(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			int ret = self.Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Value on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AtkType(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			AttackType ret = self.AtkType;
			// AtkType is pushed with the general ToLua.Push overload rather than the
			// lua_pushinteger used for the int fields.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index AtkType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setters take the value from slot 2. With a nil receiver the value is still read first, and
	/// only the assignment throws, which is reported as indexing DmgedID on a nil value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DmgedID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.DmgedID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DmgedID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EntityID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.EntityID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EntityID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SpellID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.SpellID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SpellID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Value(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.Value = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Value on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AtkType(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			DmgedEventParam self = (DmgedEventParam)obj;
			// The new AtkType must be an AttackType; CheckObject raises a Lua error for a value of
			// another type.
			AttackType arg0 = (AttackType)ToLua.CheckObject(L, 2, typeof(AttackType));
			self.AtkType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index AtkType on a nil value" : e.Message);
		}
	}
}
