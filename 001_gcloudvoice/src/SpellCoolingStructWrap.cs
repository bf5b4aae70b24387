/*
 * Exposes SpellCoolingStruct to Lua as a class with a no-argument constructor, an indexed GetValue
 * read and a read-write Value property holding a ViStaticArray<int>. Each callback reads its
 * arguments from the Lua stack, calls the struct member, pushes any result and turns exceptions
 * into Lua errors.
 */
using System;
using LuaInterface;

public class SpellCoolingStructWrap
{
	public SpellCoolingStructWrap()
	{
	}

	/// <summary>
	/// Registered with typeof(object) as its base rather than another bound type.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(SpellCoolingStruct), typeof(object), null);
		L.RegFunction("GetValue", new LuaInterface.LuaCSFunction(GetValue));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSpellCoolingStruct));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Value", new LuaInterface.LuaCSFunction(get_Value), new LuaInterface.LuaCSFunction(set_Value));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSpellCoolingStruct(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SpellCoolingStruct obj = new SpellCoolingStruct();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SpellCoolingStruct.New");
			}
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Called as s:GetValue(i): CheckArgsCount needs exactly the receiver and one index; a Lua 2.0
	/// or 2.7 both become index 2 before the lookup, and the int result is pushed as the single
	/// return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetValue(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			SpellCoolingStruct obj = (SpellCoolingStruct)ToLua.CheckObject(L, 1, typeof(SpellCoolingStruct));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetValue(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Value(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			SpellCoolingStruct obj = (SpellCoolingStruct)o;
			ViStaticArray<int> ret = obj.Value;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Value on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the whole array; slot 2 must be a ViStaticArray&lt;int&gt;, and a nil receiver is
	/// reported as an attempt to index Value on a nil value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Value(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			SpellCoolingStruct obj = (SpellCoolingStruct)o;
			ViStaticArray<int> arg0 = (ViStaticArray<int>)ToLua.CheckObject(L, 2, typeof(ViStaticArray<int>));
			obj.Value = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Value on a nil value" : e.Message);
		}
	}
}
