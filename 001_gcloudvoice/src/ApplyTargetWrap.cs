/*
*Please do not modify this file. All changes will be lost when file is re-generated.
*/
using System;
using LuaInterface;

/// <summary>
/// Exposes ApplyTarget to Lua as a class with four methods, a New constructor and three read-only
/// properties. Each static callback reads its arguments from the Lua stack and returns the number
/// of results it pushed.
/// </summary>
public class ApplyTargetWrap
{
	public static void Register(LuaState L)
	{
		// Passing null as the base type registers ApplyTarget without a Lua-side parent class.
		L.BeginClass(typeof(ApplyTarget), null, null);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Init", Init);
		L.RegFunction("IsEmpty", IsEmpty);
		L.RegFunction("IsMatchGround", IsMatchGround);
		L.RegFunction("New", _CreateApplyTarget);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Because the setter is null, PosList, Position and Entity can be read from Lua but not
		// assigned.
		L.RegVar("PosList", get_PosList, null);
		L.RegVar("Position", get_Position, null);
		L.RegVar("Entity", get_Entity, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateApplyTarget(IntPtr L)
	{
		// The new instance is pushed with PushValue rather than PushObject, the same way Position
		// is returned below.
		ToLua.PushValue(L, new ApplyTarget());

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ApplyTarget obj = (ApplyTarget)ToLua.CheckObject(L, 1, typeof(ApplyTarget));
			obj.Clear();
			// Writing obj back into slot 1 after the call lets Lua see the changes Clear made when
			// the stack holds the object by value. The same step follows Init, IsEmpty and
			// IsMatchGround.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The count includes the ApplyTarget itself, so every Init overload expects exactly
			// two values.
			int count = LuaDLL.lua_gettop(L);

			// Overloads are tried in this order and the first whose type check passes is called.
			// An argument that satisfies more than one check therefore always reaches the earlier
			// branch.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(ApplyTarget), typeof(System.Collections.Generic.List<ViInt3>)))
			{
				ApplyTarget obj = (ApplyTarget)ToLua.ToObject(L, 1);
				System.Collections.Generic.List<ViInt3> arg0 = (System.Collections.Generic.List<ViInt3>)ToLua.ToObject(L, 2);
				obj.Init(arg0);
				ToLua.SetBack(L, 1, obj);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(ApplyTarget), typeof(ApplyTarget)))
			{
				ApplyTarget obj = (ApplyTarget)ToLua.ToObject(L, 1);
				ApplyTarget arg0 = (ApplyTarget)ToLua.ToObject(L, 2);
				obj.Init(arg0);
				ToLua.SetBack(L, 1, obj);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(ApplyTarget), typeof(GameUnit)))
			{
				ApplyTarget obj = (ApplyTarget)ToLua.ToObject(L, 1);
				GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
				obj.Init(arg0);
				ToLua.SetBack(L, 1, obj);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(ApplyTarget), typeof(ViInt3)))
			{
				ApplyTarget obj = (ApplyTarget)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				obj.Init(arg0);
				ToLua.SetBack(L, 1, obj);
				return 0;
			}
		
			// Reached when the count is not two, or when the second argument matches none of the
			// four accepted types: List of ViInt3, ApplyTarget, GameUnit or ViInt3.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: ApplyTarget.Init");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEmpty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ApplyTarget obj = (ApplyTarget)ToLua.CheckObject(L, 1, typeof(ApplyTarget));
			bool o = obj.IsEmpty();
			LuaDLL.lua_pushboolean(L, o);
			ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMatchGround(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ApplyTarget obj = (ApplyTarget)ToLua.CheckObject(L, 1, typeof(ApplyTarget));
			bool o = obj.IsMatchGround();
			LuaDLL.lua_pushboolean(L, o);
			ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PosList(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject is used here instead of CheckObject. A wrong or missing self therefore
			// shows up as an exception from the cast or the member access, and the catch below
			// reports it.
			o = ToLua.ToObject(L, 1);
			ApplyTarget obj = (ApplyTarget)o;
			System.Collections.Generic.List<ViInt3> ret = obj.PosList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When slot 1 held nothing, the error names the property being indexed; otherwise the
			// exception's own message is passed on.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PosList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Position(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ApplyTarget obj = (ApplyTarget)o;
			ViInt3 ret = obj.Position;
			// Position is pushed as a value, while PosList and Entity are pushed as object
			// references.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Position on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Entity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ApplyTarget obj = (ApplyTarget)o;
			GameUnit ret = obj.Entity;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Entity on a nil value" : e.Message);
		}
	}
}
