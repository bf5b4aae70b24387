/*
 * Binds the UnitHitEffect class into Lua under ToLua, with HitEffectInterface as its base, so
 * scripts can create hit effects, drive their lifecycle methods and read Target and Property. Each
 * method wrapper takes its own instance from stack slot 1, checks the argument count and types,
 * calls the C# method and reports zero results. The constructor accepts only an empty call. In
 * every wrapper, a C# exception is caught and turned into a Lua error by toluaL_exception, so it
 * does not cross the native boundary.
 */
using System;

using LuaInterface;

public class UnitHitEffectWrap
{

	public static void Register(LuaState L)
	{
		// Passing HitEffectInterface as the base type lets Lua look up members on the base binding
		// when this class does not define them.
		L.BeginClass(typeof(UnitHitEffect), typeof(HitEffectInterface), null);
		L.RegFunction("Destroy", new LuaCSFunction(Destroy));
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("OnHandle", new LuaCSFunction(OnHandle));
		L.RegFunction("OnEnd", new LuaCSFunction(OnEnd));
		L.RegFunction("OnHitEffect", new LuaCSFunction(OnHitEffect));
		// Lua's UnitHitEffect.New routes to _CreateUnitHitEffect.
		L.RegFunction("New", new LuaCSFunction(_CreateUnitHitEffect));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Target and Property get getters only, so Lua can read them but not assign them.
		L.RegVar("Target", new LuaCSFunction(get_Target), null);
		L.RegVar("Property", new LuaCSFunction(get_Property), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnitHitEffect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the call with no arguments is accepted. Any argument count above zero raises
			// the "invalid arguments" Lua error.
			if (count == 0)
			{
				UnitHitEffect obj = new UnitHitEffect();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnitHitEffect.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			// The count includes the instance itself, so obj:Destroy() passes exactly one
			// argument.
			ToLua.CheckArgsCount(L, 1);
			UnitHitEffect obj = (UnitHitEffect)ToLua.CheckObject(L, 1, typeof(UnitHitEffect));
			obj.Destroy();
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
			// Six arguments means the instance plus the five Init parameters. Another count raises
			// an error before any object is converted.
			ToLua.CheckArgsCount(L, 6);
			UnitHitEffect obj = (UnitHitEffect)ToLua.CheckObject(L, 1, typeof(UnitHitEffect));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			GameUnit arg1 = (GameUnit)ToLua.CheckObject(L, 3, typeof(GameUnit));
			HitEffectStruct arg2 = (HitEffectStruct)ToLua.CheckObject(L, 4, typeof(HitEffectStruct));
			HitEffectProperty arg3 = (HitEffectProperty)ToLua.CheckObject(L, 5, typeof(HitEffectProperty));
			// luaL_checknumber raises a Lua error if the value is not a number. The int cast then
			// truncates, so 2.7 becomes 2.
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.Init(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHandle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitHitEffect obj = (UnitHitEffect)ToLua.CheckObject(L, 1, typeof(UnitHitEffect));
			obj.OnHandle();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitHitEffect obj = (UnitHitEffect)ToLua.CheckObject(L, 1, typeof(UnitHitEffect));
			obj.OnEnd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHitEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitHitEffect obj = (UnitHitEffect)ToLua.CheckObject(L, 1, typeof(UnitHitEffect));
			obj.OnHitEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Target(IntPtr L)
	{
		// o is declared outside the try so that the catch can tell a nil receiver apart from a
		// failure inside the property read.
		object o = null;

		try
		{
			// ToObject is used here instead of CheckObject, so a wrong or nil receiver shows up as
			// an exception during the cast or the member access.
			o = ToLua.ToObject(L, 1);
			UnitHitEffect obj = (UnitHitEffect)o;
			GameUnit ret = obj.Target;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// If the receiver was nil, the message reads like a Lua indexing error. Otherwise it
			// passes on the original exception text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Target on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Property(IntPtr L)
	{
		object o = null;

		try
		{
			// Same receiver handling as get_Target. A nil self produces the "attempt to index
			// Property" message.
			o = ToLua.ToObject(L, 1);
			UnitHitEffect obj = (UnitHitEffect)o;
			HitEffectProperty ret = obj.Property;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Property on a nil value" : e.Message);
		}
	}
}
