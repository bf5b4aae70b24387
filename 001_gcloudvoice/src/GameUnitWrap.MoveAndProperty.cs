/*
 * Exposes GameUnit's movement, state, property, network-event and classification members to Lua
 * scripts through the ToLua binding layer. Each static function receives the Lua state pointer,
 * reads the unit from stack slot 1 and any arguments from the following slots, calls the matching
 * GameUnit member, pushes any result and returns the number of values it pushed. Overloaded
 * members are chosen at runtime by argument count and TypeChecker.CheckTypes, with branches tried
 * in the order written. Members with a single signature use CheckArgsCount and CheckObject, which
 * reject wrong input themselves. Every function catches managed exceptions and passes them to
 * toluaL_exception, so a failure surfaces as a Lua error and does not cross the native boundary.
 */
using System;
using LuaInterface;

public partial class GameUnitWrap
{
	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code may invoke, which
	/// ahead-of-time compiled runtimes require for functions handed to the Lua C library.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Move(IntPtr L)
	{
		try
		{
			// The count includes the unit itself in slot 1, so a count of 2 means one real
			// argument.
			int count = LuaDLL.lua_gettop(L);

			// Branches are tried top to bottom and the first match wins: list, then ViInt3, then
			// int. If a value could pass more than one check, reordering these branches changes
			// which Move overload runs.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(System.Collections.Generic.List<ViInt3>)))
			{
				// ToObject is used without further validation because CheckTypes has already
				// confirmed the slot types for this branch.
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				System.Collections.Generic.List<ViInt3> arg0 = (System.Collections.Generic.List<ViInt3>)ToLua.ToObject(L, 2);
				obj.Move(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ViInt3)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				obj.Move(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				// lua_tonumber yields a double, and the cast truncates toward zero, so 2.9 becomes
				// 2 and -2.9 becomes -2.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				obj.Move(arg0);
				return 0;
			}

			// Reached when no overload matches, for example Move called with no argument (count 1)
			// or with a string as the second argument; the Lua error names the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.Move");
		}
		catch (Exception e)
		{
			// Exceptions thrown by GameUnit.Move or by a cast are converted into a Lua error here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Hold(IntPtr L)
	{
		try
		{
			// Exactly one stack value is allowed, the receiver; an extra argument is rejected, not
			// ignored.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when slot 1 is not a GameUnit, so no explicit null or
			// type test follows.
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.Hold();
			// Zero results are returned because nothing was pushed onto the stack.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Follows the same strict single-receiver pattern as Hold: one slot, checked as GameUnit,
	/// nothing returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Idle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.Idle();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GoHome(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The wrapper forwards the call with no checks of its own; any conditions on the
			// unit's state are left to GameUnit.GoHome.
			obj.GoHome();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Patrol(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.Patrol();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Suicide(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.Suicide();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnDeath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Lua can invoke this callback directly. The wrapper adds no guard against calling it
			// twice or on a unit in any particular state.
			obj.OnDeath();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnRevive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Like OnDeath, this is forwarded as is, and the caller decides when it runs.
			obj.OnRevive();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetProperty(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two arguments select the whole-struct form. Three arguments select a single
			// property, tried first as an EntityPropertyDef and then as a plain int id.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(EntityStruct)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				EntityStruct arg0 = (EntityStruct)ToLua.ToObject(L, 2);
				obj.SetProperty(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(EntityPropertyDef), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				EntityPropertyDef arg0 = (EntityPropertyDef)ToLua.ToObject(L, 2);
				// The value is truncated to int in the same way as other numeric arguments, so
				// 10.5 is stored as 10.
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				obj.SetProperty(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				// In this branch the property is identified by a raw int taken from the Lua
				// number.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				obj.SetProperty(arg0, arg1);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.SetProperty");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifyProperty(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(EntityPropertyDef), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				EntityPropertyDef arg0 = (EntityPropertyDef)ToLua.ToObject(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				// ModifyProperty returns an int, which is pushed as a Lua integer. Returning 1
				// tells Lua that one result is on the stack.
				int o = obj.ModifyProperty(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int o = obj.ModifyProperty(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}

			// Unlike SetProperty, there is no two-argument form, so a count of 2 always lands
			// here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.ModifyProperty");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetProperty(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(EntityPropertyDef)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				EntityPropertyDef arg0 = (EntityPropertyDef)ToLua.ToObject(L, 2);
				// Both GetProperty branches return the plain int value. GetInt32Property below
				// returns a wrapped object instead.
				int o = obj.GetProperty(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int o = obj.GetProperty(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.GetProperty");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRefProperty(IntPtr L)
	{
		try
		{
			// GetRefProperty has a single signature, so it takes the strict path: exactly two
			// slots, each checked by CheckObject.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			UnitRefValue arg0 = (UnitRefValue)ToLua.CheckObject(L, 2, typeof(UnitRefValue));
			int o = obj.GetRefProperty(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetInt32Property(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(EntityPropertyDef)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				EntityPropertyDef arg0 = (EntityPropertyDef)ToLua.ToObject(L, 2);
				Int32PropertyEx o = obj.GetInt32Property(arg0);
				// The Int32PropertyEx result goes through PushObject rather than lua_pushinteger,
				// so Lua receives a wrapped object and not a number.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				Int32PropertyEx o = obj.GetInt32Property(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.GetInt32Property");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetPropertyByType(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The third argument must be a ViFactor in both branches; only the property identifier
			// in slot 2 varies between them.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(EntityPropertyDef), typeof(ViFactor)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				EntityPropertyDef arg0 = (EntityPropertyDef)ToLua.ToObject(L, 2);
				ViFactor arg1 = (ViFactor)ToLua.ToObject(L, 3);
				int o = obj.GetPropertyByType(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int), typeof(ViFactor)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				ViFactor arg1 = (ViFactor)ToLua.ToObject(L, 3);
				int o = obj.GetPropertyByType(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.GetPropertyByType");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ModifyPropertyByType(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(EntityPropertyDef), typeof(ViFactor)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				EntityPropertyDef arg0 = (EntityPropertyDef)ToLua.ToObject(L, 2);
				ViFactor arg1 = (ViFactor)ToLua.ToObject(L, 3);
				// Although the call may change the unit, nothing is pushed, and Lua receives no
				// result.
				obj.ModifyPropertyByType(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int), typeof(ViFactor)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				ViFactor arg1 = (ViFactor)ToLua.ToObject(L, 3);
				obj.ModifyPropertyByType(arg0, arg1);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.ModifyPropertyByType");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetMoveDistPosition(IntPtr L)
	{
		try
		{
			// This static member has no receiver, so the four slots are all arguments: slot 1 is
			// the first position, not a GameUnit.
			ToLua.CheckArgsCount(L, 4);
			ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 1, typeof(ViInt3));
			ViInt3 arg1 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
			// luaL_checknumber raises a Lua error for a non-number. The overloaded wrappers
			// instead use lua_tonumber after CheckTypes has validated the slot.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<ViInt3> arg3 = (System.Collections.Generic.List<ViInt3>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<ViInt3>));
			// Lua cannot take C# ref parameters, so the possibly updated locals are pushed back
			// afterwards as extra return values.
			GameUnit.GetMoveDistPosition(ref arg0, ref arg1, arg2, ref arg3);
			// The Lua caller receives the two positions and the list as three results, in that
			// order. arg2 is not returned because it is passed by value. The positions go through
			// PushValue and the list through PushObject.
			ToLua.PushValue(L, arg0);
			ToLua.PushValue(L, arg1);
			ToLua.PushObject(L, arg3);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnMove_NetWork(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The argument is truncated to int and raises a Lua error when it is not a number.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OnMove_NetWork(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnMovePos_NetWork(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The list must already be a List<ViInt3> object on the Lua side. CheckObject rejects
			// a plain Lua table that is not that type.
			System.Collections.Generic.List<ViInt3> arg0 = (System.Collections.Generic.List<ViInt3>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<ViInt3>));
			obj.OnMovePos_NetWork(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnStop_NetWork(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Only the receiver is needed, so a call with an argument fails the count check.
			obj.OnStop_NetWork();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnSpell_NetWork(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The three overloads differ only in arity, with counts 2, 3 and 4, and each branch
			// also confirms the slot types before converting.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(short)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				// The first argument is narrowed from a double to short, truncating any fraction,
				// so 7.8 becomes 7.
				short arg0 = (short)LuaDLL.lua_tonumber(L, 2);
				obj.OnSpell_NetWork(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(short), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				short arg0 = (short)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				obj.OnSpell_NetWork(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(short), typeof(int), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				short arg0 = (short)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				// The two trailing ints are read from slots 3 and 4 in order and passed
				// positionally.
				obj.OnSpell_NetWork(arg0, arg1, arg2);
				return 0;
			}

			// Reached for five or more arguments, for fewer than two, or when any slot fails its
			// type check.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.OnSpell_NetWork");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnAttack_NetWork(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The argument is narrowed to short, as in OnSpell_NetWork, but here luaL_checknumber
			// enforces that it is a number.
			short arg0 = (short)LuaDLL.luaL_checknumber(L, 2);
			obj.OnAttack_NetWork(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnUpgrade_NetWork(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Same short narrowing as OnAttack_NetWork, with a non-number rejected by
			// luaL_checknumber.
			short arg0 = (short)LuaDLL.luaL_checknumber(L, 2);
			obj.OnUpgrade_NetWork(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnBuyItem_NetWork(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// OnBuyItem_NetWork takes an int argument, while OnSaleItem_NetWork below takes a
			// short, so each conversion must match its own GameUnit signature.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OnBuyItem_NetWork(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnSaleItem_NetWork(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The argument is narrowed to short, matching the OnSaleItem_NetWork signature.
			short arg0 = (short)LuaDLL.luaL_checknumber(L, 2);
			obj.OnSaleItem_NetWork(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsHero(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The bool result is pushed with lua_pushboolean, so Lua receives true or false and
			// never a number.
			bool o = obj.IsHero();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsSoldier(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Same predicate pattern as IsHero: one receiver slot and one boolean result.
			bool o = obj.IsSoldier();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsMonster(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool o = obj.IsMonster();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsBuilding(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool o = obj.IsBuilding();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsBase(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Forwards to GameUnit.IsBase and returns its bool to Lua unchanged.
			bool o = obj.IsBase();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsSumonee(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The member name is used exactly as GameUnit declares it, so the Lua-side call must
			// use the same spelling.
			bool o = obj.IsSumonee();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsBoss(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool o = obj.IsBoss();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsGhost(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Same predicate pattern: the bool from GameUnit is returned as one Lua value.
			bool o = obj.IsGhost();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsNeutral(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool o = obj.IsNeutral();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsEnemy(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The other side can be given as a GameUnit or as an int. The GameUnit check runs
			// first, so a unit argument never reaches the int branch.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(GameUnit)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
				bool o = obj.IsEnemy(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				// The int form truncates the Lua number before passing it to IsEnemy.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = obj.IsEnemy(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			// Reached when the second argument is neither a GameUnit nor passes the int check, for
			// example a string or nil.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.IsEnemy");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsFriend(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Mirrors IsEnemy's dispatch: a GameUnit argument is tried first, then an int.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(GameUnit)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
				bool o = obj.IsFriend(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = obj.IsFriend(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			// Raised for any argument count other than 2, or for an unsupported second-argument
			// type.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.IsFriend");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsSelf(IntPtr L)
	{
		try
		{
			// IsSelf has only the GameUnit form, with no int variant, so both slots are checked
			// strictly as GameUnit.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			bool o = obj.IsSelf(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
