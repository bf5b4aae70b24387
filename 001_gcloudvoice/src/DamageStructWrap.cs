/*
 * Exposes DamageStruct to Lua through tolua. Register declares it with no base type and binds
 * Clear, GetDmg, a New constructor, nine read-write fields and three read-only flags. Each static
 * handler reads its arguments from the Lua stack, calls the member and pushes the results.
 * Instances cross into Lua with PushValue rather than PushObject. Each handler that can change the
 * instance (Clear, GetDmg and every setter) calls ToLua.SetBack afterwards to store the modified
 * obj back into argument slot 1, because the handler works on the value read out of that slot; the
 * getters skip that step. Failures are reported to Lua as errors instead of propagating into
 * native code.
 */
using System;
using LuaInterface;

public class DamageStructWrap
{
	/// <summary>
	/// The three Is... flags are registered with a null setter, so Lua can only read them. The
	/// other nine properties have both a getter and a setter.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DamageStruct), null,null);
		L.RegFunction("Clear", Clear);
		L.RegFunction("GetDmg", GetDmg);
		L.RegFunction("New", _CreateDamageStruct);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("EntityID", get_EntityID, set_EntityID);
		L.RegVar("SpellID", get_SpellID, set_SpellID);
		L.RegVar("Value", get_Value, set_Value);
		L.RegVar("RealValue", get_RealValue, set_RealValue);
		L.RegVar("Type", get_Type, set_Type);
		L.RegVar("Percent", get_Percent, set_Percent);
		L.RegVar("CritProbability", get_CritProbability, set_CritProbability);
		L.RegVar("CritPercent", get_CritPercent, set_CritPercent);
		L.RegVar("CritValue", get_CritValue, set_CritValue);
		L.RegVar("IsCommonType", get_IsCommonType, null);
		L.RegVar("IsPhysicsDmgType", get_IsPhysicsDmgType, null);
		L.RegVar("IsMagicDmgType", get_IsMagicDmgType, null);
		L.EndClass();//结束类
	}

	/// <summary>
	/// Picks a constructor by argument count: 4 gives (int, int, int, DmgType), 7 adds three
	/// trailing ints, and 0 gives the default value; any other count raises the error below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDamageStruct(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The 4-argument form is not pre-checked with TypeChecker; luaL_checknumber and
			// CheckObject raise a Lua error themselves if a slot holds the wrong kind of value,
			// such as a table in slot 1.
			if (count == 4)
			{
				// Each (int) cast drops the fraction of the Lua number, so 12.6 becomes 12.
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				DmgType arg3 = (DmgType)ToLua.CheckObject(L, 4, typeof(DmgType));
				DamageStruct obj = new DamageStruct(arg0, arg1, arg2, arg3);
				ToLua.PushValue(L, obj);
				return 1;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(DmgType), typeof(int), typeof(int), typeof(int)))
			{
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				DmgType arg3 = (DmgType)ToLua.CheckObject(L, 4, typeof(DmgType));
				System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaDLL.luaL_checknumber(L, 7);
				DamageStruct obj = new DamageStruct(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.PushValue(L, obj);
				return 1;
			}
			else if (count == 0)
			{
				DamageStruct obj = new DamageStruct();
				ToLua.PushValue(L, obj);
				return 1;
			}
			// Reached for counts such as 1, 2 or 5, or for a 7-argument call whose types do not
			// match.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DamageStruct.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Takes only the instance. After Clear changes obj, SetBack replaces the value in slot
			// 1 so the Lua-side value reflects the cleared fields.
			ToLua.CheckArgsCount(L, 1);
			DamageStruct obj = (DamageStruct)ToLua.CheckObject(L, 1, typeof(DamageStruct));
			obj.Clear();
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDmg(IntPtr L)
	{
		try
		{
			// Requires the instance plus four ViFactor arguments, each type-checked by
			// CheckObject. The integer is pushed before SetBack runs, and the return of 1 counts
			// that integer.
			ToLua.CheckArgsCount(L, 5);
			DamageStruct obj = (DamageStruct)ToLua.CheckObject(L, 1, typeof(DamageStruct));
			ViFactor arg0 = (ViFactor)ToLua.CheckObject(L, 2, typeof(ViFactor));
			ViFactor arg1 = (ViFactor)ToLua.CheckObject(L, 3, typeof(ViFactor));
			ViFactor arg2 = (ViFactor)ToLua.CheckObject(L, 4, typeof(ViFactor));
			ViFactor arg3 = (ViFactor)ToLua.CheckObject(L, 5, typeof(ViFactor));
			System.Int32 o = obj.GetDmg(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushinteger(L, o);
			// Writes obj back so that any state GetDmg changed on the struct is visible from Lua.
			ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EntityID(IntPtr L)
	{
		object o = null;

		try
		{
			// Getters read slot 1 with ToObject and no type check; a nil or unrelated value makes
			// the cast or the field access throw, and the catch reports it.
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 ret = obj.EntityID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// A null o gives the nil-index message naming the field; any other failure reports the
			// exception text. Each accessor in this class uses the same pattern.
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index EntityID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SpellID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 ret = obj.SpellID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index SpellID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Value(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 ret = obj.Value;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Value on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RealValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 ret = obj.RealValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index RealValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			DmgType ret = obj.Type;
			// Type is a DmgType, so it is pushed through ToLua.Push rather than as an integer.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Type on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Percent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 ret = obj.Percent;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Percent on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CritProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 ret = obj.CritProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index CritProbability on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CritPercent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 ret = obj.CritPercent;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index CritPercent on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CritValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 ret = obj.CritValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index CritValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsCommonType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Boolean ret = obj.IsCommonType;
			// The Is... flags are pushed as Lua booleans; with no setter registered, Lua cannot
			// assign them through this binding.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index IsCommonType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPhysicsDmgType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Boolean ret = obj.IsPhysicsDmgType;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index IsPhysicsDmgType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsMagicDmgType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Boolean ret = obj.IsMagicDmgType;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index IsMagicDmgType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EntityID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			// The new value comes from slot 2 and is truncated to int. SetBack then stores the
			// updated obj into slot 1, the step each setter below repeats so that the assignment
			// reaches the Lua-side value.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.EntityID = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index EntityID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SpellID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SpellID = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index SpellID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Value(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Value = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Value on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RealValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.RealValue = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index RealValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			// Slot 2 must hold a DmgType, which CheckObject verifies, unlike the numeric setters
			// that read plain numbers.
			DmgType arg0 = (DmgType)ToLua.CheckObject(L, 2, typeof(DmgType));
			obj.Type = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Type on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Percent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Percent = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Percent on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CritProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The binding enforces no range on probability or percent fields, so any integer Lua
			// passes is stored as given.
			obj.CritProbability = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index CritProbability on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CritPercent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.CritPercent = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index CritPercent on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CritValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageStruct obj = (DamageStruct)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.CritValue = arg0;
			// Because of this write-back, s.CritValue = 50 in Lua updates the value held by s, as
			// in every other setter.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index CritValue on a nil value" : e.Message);
		}
	}
}
