/*
 * Publishes the string constants of AnimationDef to Lua as a read-only static library table named
 * AnimationDef. Register opens the table, binds each name to a getter callback with no setter, and
 * closes it. The Lua-side names are the literals passed to RegVar, so they must stay in step with
 * the members they read. Each getter pushes its string onto the Lua stack and returns one result.
 * It wraps that work in a try block so that any managed exception is handed to tolua as a Lua
 * error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class AnimationDefWrap
{
	public static void Register(LuaState L)
	{
		// BeginStaticLibs and EndStaticLibs bracket the registrations, and every RegVar between
		// them becomes a field of the AnimationDef table. A new animation name needs both a RegVar
		// line here and a matching getter below.
		L.BeginStaticLibs("AnimationDef");
		// A null setter leaves the field without a write path through this binding, so Lua scripts
		// can only read it.
		L.RegVar("Idle", new LuaCSFunction(AnimationDefWrap.get_Idle), null);
		L.RegVar("Idle02", new LuaCSFunction(AnimationDefWrap.get_Idle02), null);
		L.RegVar("Idle03", new LuaCSFunction(AnimationDefWrap.get_Idle03), null);
		L.RegVar("Run", new LuaCSFunction(AnimationDefWrap.get_Run), null);
		L.RegVar("Run02", new LuaCSFunction(AnimationDefWrap.get_Run02), null);
		L.RegVar("Run_B", new LuaCSFunction(AnimationDefWrap.get_Run_B), null);
		L.RegVar("Run_F", new LuaCSFunction(AnimationDefWrap.get_Run_F), null);
		L.RegVar("Run_L", new LuaCSFunction(AnimationDefWrap.get_Run_L), null);
		L.RegVar("Run_R", new LuaCSFunction(AnimationDefWrap.get_Run_R), null);
		L.RegVar("Die", new LuaCSFunction(AnimationDefWrap.get_Die), null);
		L.RegVar("Enter", new LuaCSFunction(AnimationDefWrap.get_Enter), null);
		L.RegVar("AttackB", new LuaCSFunction(AnimationDefWrap.get_AttackB), null);
		L.RegVar("Attack1", new LuaCSFunction(AnimationDefWrap.get_Attack1), null);
		L.RegVar("Attack2", new LuaCSFunction(AnimationDefWrap.get_Attack2), null);
		L.RegVar("Attack3", new LuaCSFunction(AnimationDefWrap.get_Attack3), null);
		L.RegVar("Spell1", new LuaCSFunction(AnimationDefWrap.get_Spell1), null);
		L.RegVar("Spell1_S", new LuaCSFunction(AnimationDefWrap.get_Spell1_S), null);
		L.RegVar("Spell1_S_B", new LuaCSFunction(AnimationDefWrap.get_Spell1_S_B), null);
		L.RegVar("Spell1_L", new LuaCSFunction(AnimationDefWrap.get_Spell1_L), null);
		L.RegVar("Spell1_E", new LuaCSFunction(AnimationDefWrap.get_Spell1_E), null);
		L.RegVar("Spell2", new LuaCSFunction(AnimationDefWrap.get_Spell2), null);
		L.RegVar("Spell2_2", new LuaCSFunction(AnimationDefWrap.get_Spell2_2), null);
		L.RegVar("Spell2_S", new LuaCSFunction(AnimationDefWrap.get_Spell2_S), null);
		L.RegVar("Spell2_L", new LuaCSFunction(AnimationDefWrap.get_Spell2_L), null);
		L.RegVar("Spell2_E", new LuaCSFunction(AnimationDefWrap.get_Spell2_E), null);
		L.RegVar("Spell3", new LuaCSFunction(AnimationDefWrap.get_Spell3), null);
		L.RegVar("Spell3_S", new LuaCSFunction(AnimationDefWrap.get_Spell3_S), null);
		L.RegVar("Spell3_L", new LuaCSFunction(AnimationDefWrap.get_Spell3_L), null);
		L.RegVar("Spell3_E", new LuaCSFunction(AnimationDefWrap.get_Spell3_E), null);
		L.RegVar("Back_L", new LuaCSFunction(AnimationDefWrap.get_Back_L), null);
		L.RegVar("Back_E", new LuaCSFunction(AnimationDefWrap.get_Back_E), null);
		L.RegVar("Jump", new LuaCSFunction(AnimationDefWrap.get_Jump), null);
		// Idle01 is registered after Jump rather than beside the other idle names. Fields are
		// looked up by name, so their position in this list does not change what a script
		// receives.
		L.RegVar("Idle01", new LuaCSFunction(AnimationDefWrap.get_Idle01), null);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Native Lua calls this through a function pointer, and the attribute lets AOT builds emit the
	/// reverse-call stub for a static method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Idle(IntPtr L)
	{
		try
		{
			// Each call of this getter reads AnimationDef.Idle at that moment and pushes it as a
			// Lua string.
			LuaDLL.lua_pushstring(L, AnimationDef.Idle);
			// Returning 1 reports the single pushed string as the call's result.
			return 1;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error. Its return value is
			// passed straight back because a managed exception must not cross into the native
			// caller.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Idle02(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Idle02);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Idle03(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Idle03);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Run(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Run);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Run02(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Run02);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Run_B, Run_F, Run_L and Run_R follow the same shape as get_Idle: one field read, one push
	/// and one result, with any error routed through toluaL_exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Run_B(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Run_B);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Run_F(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Run_F);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Run_L(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Run_L);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Run_R(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Run_R);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Die(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Die);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Enter(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Enter);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AttackB(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.AttackB);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Attack1, Attack2 and Attack3 are bound as three separately named fields, so each one needs
	/// its own getter and its own RegVar entry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Attack1(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Attack1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Attack2(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Attack2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Attack3(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Attack3);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The Spell getters from here through get_Spell3_E repeat the same push-and-return pattern.
	/// Each reads only its own field, so renaming a member of AnimationDef breaks just its matching
	/// getter at compile time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell1(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell1_S(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell1_S);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell1_S_B(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell1_S_B);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell1_L(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell1_L);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell1_E(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell1_E);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell2(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell2_2(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell2_2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell2_S(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell2_S);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell2_L(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell2_L);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell2_E(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell2_E);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell3(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell3);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell3_S(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell3_S);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell3_L(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell3_L);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Spell3_E(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Spell3_E);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The Lua name comes only from the RegVar literal in Register, not from this method's name, so
	/// renaming the method needs the matching change there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Back_L(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Back_L);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Back_E(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Back_E);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Jump(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Jump);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Like every getter here, get_Idle01 reads no arguments from the Lua stack, so any values a
	/// caller passes are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Idle01(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, AnimationDef.Idle01);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
