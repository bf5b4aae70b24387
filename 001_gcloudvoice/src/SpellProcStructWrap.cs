/*
 * Exposes SpellProcStruct to Lua through the ToLua binding layer, so scripts can create instances,
 * read and write their fields, and call GetMiscValue. Register runs once per LuaState and maps
 * each Lua-visible name to one of the static callbacks below. Every callback receives the raw
 * lua_State pointer, reads its arguments from the Lua stack by index, and pushes its results back
 * onto the stack. The int it returns is the number of pushed results. Any C# exception is caught
 * inside the callback and turned into a Lua error by toluaL_exception, so exceptions never reach
 * the native Lua runtime.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Holds no state of its own: every member is static, and each call works only on the Lua stack it
/// is given.
/// </summary>
public class SpellProcStructWrap {
	/// <summary>
	/// Builds the Lua metatable for SpellProcStruct with object as its base. BeginClass must come
	/// before all RegFunction and RegVar calls and EndClass after them, because the registrations
	/// attach to the class that is currently open. RegVar takes a getter and a setter callback, and
	/// passing null as the setter leaves the name read-only from Lua.
	/// </summary>
	public static void Register(LuaState L) {
		L.BeginClass(typeof(SpellProcStruct), typeof(object), null);
		L.RegFunction("GetMiscValue", GetMiscValue);
		// Lua creates instances by calling SpellProcStruct.New(), which is routed to
		// _CreateSpellProcStruct.
		L.RegFunction("New", _CreateSpellProcStruct);
		
		// The shared ToLua op_ToString handler gives Lua's tostring a text form of the wrapped
		// object.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// MISC_VALUE_MAX has no setter, so it is the only registered variable that Lua scripts
		// cannot assign.
		L.RegVar("MISC_VALUE_MAX", get_MISC_VALUE_MAX, null);
		L.RegVar("Type", get_Type, set_Type);
		L.RegVar("ScriptFlow", get_ScriptFlow, set_ScriptFlow);
		L.RegVar("FocusTargetMask", get_FocusTargetMask, set_FocusTargetMask);
		L.RegVar("CasterCondition", get_CasterCondition, set_CasterCondition);
		L.RegVar("FocusCondition", get_FocusCondition, set_FocusCondition);
		L.RegVar("DetectorMask", get_DetectorMask, set_DetectorMask);
		// Each of the following RegVar lines pairs a get_ callback with a matching set_ callback
		// for one field of the struct.
		L.RegVar("InputCache", get_InputCache, set_InputCache);
		L.RegVar("SpellMask", get_SpellMask, set_SpellMask);
		L.RegVar("GlobalCD", get_GlobalCD, set_GlobalCD);
		L.RegVar("CoolChannel", get_CoolChannel, set_CoolChannel);
		L.RegVar("ContinueTime", get_ContinueTime, set_ContinueTime);
		L.RegVar("CoolTime", get_CoolTime, set_CoolTime);
		L.RegVar("Range", get_Range, set_Range);
		L.RegVar("PrepareTime", get_PrepareTime, set_PrepareTime);
		L.RegVar("CastTime1", get_CastTime1, set_CastTime1);
		L.RegVar("CastTime2", get_CastTime2, set_CastTime2);
		L.RegVar("CastEndTime", get_CastEndTime, set_CastEndTime);
		L.RegVar("WaitTime", get_WaitTime, set_WaitTime);
		L.RegVar("EnterHold", get_EnterHold, set_EnterHold);
		L.RegVar("CostValue", get_CostValue, set_CostValue);
		L.RegVar("CostEnergy", get_CostEnergy, set_CostEnergy);
		L.RegVar("MiscValue", get_MiscValue, set_MiscValue);
		L.EndClass();
	}

	/// <summary>
	/// Constructor for SpellProcStruct.New. The MonoPInvokeCallback attribute marks the static
	/// method as a LuaCSFunction that native Lua code can call, which ahead-of-time compiled
	/// platforms need. lua_gettop gives the number of arguments on the stack. Only a call with no
	/// arguments is accepted: it creates a default instance, pushes it, and returns 1 for that
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSpellProcStruct(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
				SpellProcStruct obj = new SpellProcStruct();
				ToLua.PushObject(L, obj);
				return 1;
			}
		   	// Any argument count other than zero ends up here, including New(nil). luaL_throw
		   	// raises a Lua error carrying this message instead of returning normally.
		   	return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SpellProcStruct.New");
		}
		catch(Exception e) {
			// Catches failures from the SpellProcStruct constructor or from the push and raises
			// them in Lua as an error.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Binding for obj:GetMiscValue(name, a, b), which Lua sees as returning two values.
	/// CheckArgsCount insists on exactly four stack slots, counting the object itself at slot 1.
	/// The object slot is type-checked with CheckObject, so a wrong type raises a Lua error instead
	/// of failing with a cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMiscValue(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			SpellProcStruct obj = (SpellProcStruct)ToLua.CheckObject(L, 1, typeof(SpellProcStruct));
			string arg0 = ToLua.CheckString(L, 2);
			// luaL_checknumber returns a double, and the (int) cast truncates toward zero. For
			// example, 3.9 becomes 3 and -3.9 becomes -3. The same happens for the fourth argument
			// on the next line.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			// arg2 is passed by ref, so whatever GetMiscValue stores in it is the value pushed as
			// the second result. If the method leaves it unchanged, Lua gets back the number it
			// passed in, after truncation.
			bool o = obj.GetMiscValue(arg0,arg1,ref arg2);
			LuaDLL.lua_pushboolean(L, o);
			// The results come out as boolean first, then integer, matching the call local ok, v =
			// obj:GetMiscValue(...), and the callback returns 2 to say so.
			LuaDLL.lua_pushinteger(L, arg2);
			return 2;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reads the static constant, so it does not look at stack slot 1 and works without an
	/// instance. lua_pushnumber sends the value to Lua as a floating-point number, not through
	/// lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MISC_VALUE_MAX(IntPtr L) {
		try {
			LuaDLL.lua_pushnumber(L, SpellProcStruct.MISC_VALUE_MAX);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for Type. All instance getters share this shape: slot 1 holds the object, one value
	/// is pushed, and 1 is returned. ToLua.ToObject does no type check, unlike CheckObject in the
	/// setters' value slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L) {
		// obj is declared before the try so the catch can tell the failure cases apart. If slot 1
		// is nil, the cast of null succeeds, the field access throws, and obj is still null, so
		// the Lua error reads "attempt to index Type on a nil value". If slot 1 holds some other
		// type, the cast throws with obj set, and the exception's own message is used.
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// ViEnum32 and ViMask32 fields are pushed with PushValue, while the struct-typed
			// fields further down go through PushObject.
			ViEnum32<SpellType> ret = o.Type;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScriptFlow(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// lua_pushstring receives the field as it is, so a null ScriptFlow is handed directly
			// to the push call.
			string ret = o.ScriptFlow;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ScriptFlow on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FocusTargetMask(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// Same getter pattern as Type. The mask value is pushed with PushValue, and a nil or
			// wrong-typed slot 1 produces the same two error cases.
			ViMask32<UnitSocietyMask> ret = o.FocusTargetMask;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index FocusTargetMask on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CasterCondition(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// SpellConditionStruct is pushed with PushObject, so Lua receives a wrapped object of
			// that type. The FocusCondition getter below does the same.
			SpellConditionStruct ret = o.CasterCondition;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CasterCondition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FocusCondition(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			SpellConditionStruct ret = o.FocusCondition;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index FocusCondition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DetectorMask(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// DetectorMask is a long, so tolua_pushint64 is used and all 64 bits reach Lua. The
			// setter reads it back with tolua_checkint64 to match.
			long ret = o.DetectorMask;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DetectorMask on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InputCache(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			ViEnum32<BoolValue> ret = o.InputCache;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index InputCache on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SpellMask(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			ViMask32<SpellMask> ret = o.SpellMask;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SpellMask on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GlobalCD(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			ViEnum32<BoolValue> ret = o.GlobalCD;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index GlobalCD on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CoolChannel(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// The int fields from CoolChannel to WaitTime are pushed with lua_pushinteger, so Lua
			// sees integers. Their setters, however, read the value as a double and truncate it.
			int ret = o.CoolChannel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CoolChannel on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContinueTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int ret = o.ContinueTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ContinueTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CoolTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// CoolTime is a SpellCoolingStruct object, not a number. It is pushed with PushObject,
			// and the Range, CostValue and CostEnergy getters follow the same route.
			SpellCoolingStruct ret = o.CoolTime;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CoolTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Range(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			SpellRangeStruct ret = o.Range;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Range on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PrepareTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int ret = o.PrepareTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index PrepareTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CastTime1(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int ret = o.CastTime1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CastTime1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CastTime2(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int ret = o.CastTime2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CastTime2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CastEndTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int ret = o.CastEndTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CastEndTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WaitTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int ret = o.WaitTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index WaitTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnterHold(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			ViEnum32<BoolValue> ret = o.EnterHold;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EnterHold on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CostValue(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			CostValueStruct ret = o.CostValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CostValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CostEnergy(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			CostEnergyStruct ret = o.CostEnergy;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CostEnergy on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MiscValue(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// MiscValue is pushed as a whole ViStaticArray<ViMiscStruct> through PushObject.
			// GetMiscValue is a separate entry point that goes through the object's own method.
			ViStaticArray<ViMiscStruct> ret = o.MiscValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index MiscValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Type. Lua runs obj.Type = v with the object in slot 1 and the new value in slot
	/// 2. The setter returns 0 because an assignment yields no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Type(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// CheckObject checks that slot 2 holds a ViEnum32<SpellType> and raises a Lua error
			// otherwise, so a mismatched value never reaches the assignment.
			ViEnum32<SpellType> arg0 = (ViEnum32<SpellType>)ToLua.CheckObject(L, 2, typeof(ViEnum32<SpellType>));
			o.Type = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScriptFlow(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// ToLua.CheckString reads slot 2 as text for ScriptFlow.
			string arg0 = ToLua.CheckString(L, 2);
			o.ScriptFlow = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ScriptFlow on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FocusTargetMask(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// The same CheckObject type check guards each setter for a mask, enum or struct field,
			// each with its own expected type.
			ViMask32<UnitSocietyMask> arg0 = (ViMask32<UnitSocietyMask>)ToLua.CheckObject(L, 2, typeof(ViMask32<UnitSocietyMask>));
			o.FocusTargetMask = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index FocusTargetMask on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CasterCondition(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// CasterCondition and FocusCondition both require a SpellConditionStruct in slot 2.
			// Only the error text tells their failures apart.
			SpellConditionStruct arg0 = (SpellConditionStruct)ToLua.CheckObject(L, 2, typeof(SpellConditionStruct));
			o.CasterCondition = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CasterCondition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FocusCondition(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			SpellConditionStruct arg0 = (SpellConditionStruct)ToLua.CheckObject(L, 2, typeof(SpellConditionStruct));
			o.FocusCondition = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index FocusCondition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DetectorMask(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// tolua_checkint64 accepts a 64-bit value from Lua, so masks wider than 32 bits
			// survive the trip into DetectorMask.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			o.DetectorMask = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DetectorMask on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InputCache(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			ViEnum32<BoolValue> arg0 = (ViEnum32<BoolValue>)ToLua.CheckObject(L, 2, typeof(ViEnum32<BoolValue>));
			o.InputCache = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index InputCache on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SpellMask(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			ViMask32<SpellMask> arg0 = (ViMask32<SpellMask>)ToLua.CheckObject(L, 2, typeof(ViMask32<SpellMask>));
			o.SpellMask = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index SpellMask on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GlobalCD(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			ViEnum32<BoolValue> arg0 = (ViEnum32<BoolValue>)ToLua.CheckObject(L, 2, typeof(ViEnum32<BoolValue>));
			o.GlobalCD = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index GlobalCD on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CoolChannel(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// As in GetMiscValue, the double from luaL_checknumber is truncated by the (int) cast,
			// so setting 2.5 stores 2. The ContinueTime, PrepareTime, CastTime1, CastTime2,
			// CastEndTime and WaitTime setters below work the same way.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.CoolChannel = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CoolChannel on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ContinueTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.ContinueTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index ContinueTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CoolTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// CoolTime takes a whole SpellCoolingStruct object from slot 2, not a number, and
			// replaces the field with it.
			SpellCoolingStruct arg0 = (SpellCoolingStruct)ToLua.CheckObject(L, 2, typeof(SpellCoolingStruct));
			o.CoolTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CoolTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Range(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// Range accepts only a SpellRangeStruct, checked by CheckObject before the field is
			// replaced.
			SpellRangeStruct arg0 = (SpellRangeStruct)ToLua.CheckObject(L, 2, typeof(SpellRangeStruct));
			o.Range = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Range on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PrepareTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.PrepareTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index PrepareTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CastTime1(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.CastTime1 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CastTime1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CastTime2(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.CastTime2 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CastTime2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CastEndTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.CastEndTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CastEndTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WaitTime(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.WaitTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index WaitTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnterHold(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// EnterHold has the same ViEnum32<BoolValue> type as InputCache and GlobalCD, and its
			// setter checks slot 2 against that type.
			ViEnum32<BoolValue> arg0 = (ViEnum32<BoolValue>)ToLua.CheckObject(L, 2, typeof(ViEnum32<BoolValue>));
			o.EnterHold = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EnterHold on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CostValue(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// CostValue and CostEnergy each take their own struct type from slot 2. Passing one
			// where the other is expected raises a Lua error.
			CostValueStruct arg0 = (CostValueStruct)ToLua.CheckObject(L, 2, typeof(CostValueStruct));
			o.CostValue = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CostValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CostEnergy(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			CostEnergyStruct arg0 = (CostEnergyStruct)ToLua.CheckObject(L, 2, typeof(CostEnergyStruct));
			o.CostEnergy = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index CostEnergy on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MiscValue(IntPtr L) {
		object obj = null;
		try {
			obj = ToLua.ToObject(L, 1);
			SpellProcStruct o = (SpellProcStruct)obj;
			// Replaces the whole MiscValue array object with the one from slot 2. The array must
			// be a ViStaticArray<ViMiscStruct>, or CheckObject raises a Lua error.
			ViStaticArray<ViMiscStruct> arg0 = (ViStaticArray<ViMiscStruct>)ToLua.CheckObject(L, 2, typeof(ViStaticArray<ViMiscStruct>));
			o.MiscValue = arg0;
			return 0;
		}
		catch(Exception e) {
			// Last of the field setters. The nil-object message is used only when slot 1 gave back
			// null, and otherwise the exception's own message is passed on.
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index MiscValue on a nil value" : e.Message);
		}
	}
}
