/*
 * Registers UnitHitEffect_Damage in Lua as a subclass of the UnitHitEffect binding. It adds only
 * its own OnHitEffect wrapper and a constructor that takes no arguments, and the other members are
 * reached through the base class table. Argument checks and exception handling follow the same
 * pattern as the base wrapper.
 */
using System;

using LuaInterface;

public class UnitHitEffect_DamageWrap
{

	public static void Register(LuaState L)
	{
		// Naming UnitHitEffect as the base means Init, Destroy, Target and the other members
		// resolve through that binding, so UnitHitEffectWrap must be registered for them to be
		// found.
		L.BeginClass(typeof(UnitHitEffect_Damage), typeof(UnitHitEffect), null);
		// Registered here so that a Lua call on a UnitHitEffect_Damage instance finds this wrapper
		// before the base one.
		L.RegFunction("OnHitEffect", new LuaCSFunction(OnHitEffect));
		L.RegFunction("New", new LuaCSFunction(_CreateUnitHitEffect_Damage));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnitHitEffect_Damage(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// As in the base wrapper, any argument to New is rejected with a Lua error.
			if (count == 0)
			{
				UnitHitEffect_Damage obj = new UnitHitEffect_Damage();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnitHitEffect_Damage.New");
			}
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
			// CheckObject requires slot 1 to hold a UnitHitEffect_Damage. A plain UnitHitEffect
			// passed here raises a type error instead of reaching the call.
			UnitHitEffect_Damage obj = (UnitHitEffect_Damage)ToLua.CheckObject(L, 1, typeof(UnitHitEffect_Damage));
			obj.OnHitEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
