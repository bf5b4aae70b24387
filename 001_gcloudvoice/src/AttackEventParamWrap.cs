/*
*Please do not modify this file. All changes will be lost when file is re-generated.
*/
using System;
using LuaInterface;

/// <summary>
/// Binds AttackEventParam, registered with EventParam as its Lua base, with a two-number
/// constructor and two read-write int properties.
/// </summary>
public class AttackEventParamWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AttackEventParam), typeof(EventParam), null);
		L.RegFunction("New", _CreateAttackEventParam);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("TargetID", get_TargetID, set_TargetID);
		L.RegVar("AttackIdx", get_AttackIdx, set_AttackIdx);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAttackEventParam(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Both constructor arguments must be numbers. Each is truncated to int and passed in
			// stack order, so New(7, 2.5) calls the constructor with 7 and 2.
			if (count == 2)
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				AttackEventParam obj = new AttackEventParam(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
		
			// Any argument count other than two lands here.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AttackEventParam.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetID(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does not check the type. A nil self leaves o null, and the catch then
			// reports a nil-index error naming the property.
			o = ToLua.ToObject(L, 1);
			AttackEventParam obj = (AttackEventParam)o;
			int ret = obj.TargetID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TargetID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AttackIdx(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AttackEventParam obj = (AttackEventParam)o;
			int ret = obj.AttackIdx;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AttackIdx on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AttackEventParam obj = (AttackEventParam)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Unlike the AreaStruct setters, no write-back to slot 1 follows this assignment.
			obj.TargetID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TargetID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AttackIdx(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AttackEventParam obj = (AttackEventParam)o;
			// The conversion matches TargetID's, so 4.8 is stored as 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AttackIdx = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AttackIdx on a nil value" : e.Message);
		}
	}
}
