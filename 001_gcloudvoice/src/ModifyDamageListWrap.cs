/*
 * Exposes ModifyDamageList to Lua through ToLua. Register maps each Lua-visible name to a static
 * callback in this class. Each callback reads its arguments from the Lua stack at L and checks
 * their count and types. It then calls the matching member on the C# object and returns how many
 * values it pushed back onto the stack. Any exception thrown along the way is caught and passed to
 * toluaL_exception, which turns it into a Lua error instead of letting it unwind through native
 * code.
 */
using System;
using UnityEngine;
using LuaInterface;

public class ModifyDamageListWrap
{
	public static void Register(LuaState L)
	{
		// DamageList is given as the base type, and every RegFunction and RegVar call up to
		// EndClass attaches to this class.
		L.BeginClass(typeof(ModifyDamageList), typeof(DamageList));
		L.RegFunction("Clear", Clear);
		L.RegFunction("ClearDamage", ClearDamage);
		L.RegFunction("AddDmg", AddDmg);
		L.RegFunction("GetDmg", GetDmg);
		L.RegFunction("New", _CreateModifyDamageList);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter makes EntityID, CritValue and DmgInfo read-only from Lua.
		L.RegVar("EntityID", get_EntityID, null);
		L.RegVar("CritValue", get_CritValue, null);
		L.RegVar("DmgInfo", get_DmgInfo, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateModifyDamageList(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the no-argument constructor is bound, so calling New with any arguments raises
			// a Lua error.
			if (count == 0)
			{
				ModifyDamageList obj = new ModifyDamageList();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ModifyDamageList.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModifyDamageList obj = (ModifyDamageList)ToLua.CheckObject(L, 1, typeof(ModifyDamageList));
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearDamage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ModifyDamageList obj = (ModifyDamageList)ToLua.CheckObject(L, 1, typeof(ModifyDamageList));
			obj.ClearDamage();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddDmg(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by stack size and then by types. Two values means self plus a
			// DamageStruct. Five means three ints and a DmgType. Eight adds three more ints. For
			// example, obj:AddDmg(1, 2, 3, t) gives a count of 5. Any other count or a type
			// mismatch falls through to the throw below.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(ModifyDamageList), typeof(DamageStruct)))
			{
				ModifyDamageList obj = (ModifyDamageList)ToLua.ToObject(L, 1);
				DamageStruct arg0 = (DamageStruct)ToLua.ToObject(L, 2);
				obj.AddDmg(arg0);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(ModifyDamageList), typeof(Int32), typeof(Int32), typeof(Int32), typeof(DmgType)))
			{
				ModifyDamageList obj = (ModifyDamageList)ToLua.ToObject(L, 1);
				// lua_tonumber yields a double, and the int cast truncates it, so 2.7 becomes 2.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				DmgType arg3 = (DmgType)ToLua.ToObject(L, 5);
				obj.AddDmg(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes(L, 1, typeof(ModifyDamageList), typeof(Int32), typeof(Int32), typeof(Int32), typeof(DmgType), typeof(Int32), typeof(Int32), typeof(Int32)))
			{
				ModifyDamageList obj = (ModifyDamageList)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				DmgType arg3 = (DmgType)ToLua.ToObject(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 7);
				int arg6 = (int)LuaDLL.lua_tonumber(L, 8);
				obj.AddDmg(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: ModifyDamageList.AddDmg");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDmg(IntPtr L)
	{
		try
		{
			// Lua callers must supply exactly ten values. Only positions one to five are read;
			// positions six to ten only satisfy the count.
			ToLua.CheckArgsCount(L, 10);
			ModifyDamageList obj = (ModifyDamageList)ToLua.CheckObject(L, 1, typeof(ModifyDamageList));
			ViFactor arg0 = (ViFactor)ToLua.CheckObject(L, 2, typeof(ViFactor));
			ViFactor arg1 = (ViFactor)ToLua.CheckObject(L, 3, typeof(ViFactor));
			ViFactor arg2 = (ViFactor)ToLua.CheckObject(L, 4, typeof(ViFactor));
			ViFactor arg3 = (ViFactor)ToLua.CheckObject(L, 5, typeof(ViFactor));
			int arg4;
			int arg5;
			int arg6;
			int arg7;
			int arg8;
			obj.GetDmg(arg0, arg1, arg2, arg3, out arg4, out arg5, out arg6, out arg7, out arg8);
			// The five out values are pushed in order, so Lua receives them as five return values.
			LuaDLL.lua_pushinteger(L, arg4);
			LuaDLL.lua_pushinteger(L, arg5);
			LuaDLL.lua_pushinteger(L, arg6);
			LuaDLL.lua_pushinteger(L, arg7);
			LuaDLL.lua_pushinteger(L, arg8);
			return 5;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EntityID(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil self (o still null) from other
		// failures and report an index-on-nil message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ModifyDamageList obj = (ModifyDamageList)o;
			int ret = obj.EntityID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CritValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ModifyDamageList obj = (ModifyDamageList)o;
			int ret = obj.CritValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CritValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DmgInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ModifyDamageList obj = (ModifyDamageList)o;
			DamageStruct ret = obj.DmgInfo;
			// DamageStruct is pushed with PushValue as a value, unlike the constructor's
			// PushObject.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DmgInfo on a nil value" : e.Message);
		}
	}
}
