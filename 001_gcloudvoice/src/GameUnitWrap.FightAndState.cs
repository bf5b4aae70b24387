/*
 * Bridges Lua scripts to GameUnit and its static helpers. Each callback reads its arguments from
 * the Lua stack L, calls one GameUnit member and pushes any result back onto the same stack. The
 * callbacks keep no state of their own: the stack they are handed is the only thing they share,
 * and the unit they act on travels in argument 1. Calls fall into setup and listeners, space and
 * collision, followers, patrol routes, attack and range checks, damage and recovery, movement and
 * charging, and state queries and flags. Each callback catches any C# exception, whether from an
 * argument check or from GameUnit, and raises it as a Lua error, so exceptions do not unwind into
 * the Lua runtime.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class GameUnitWrap
{
	/// <summary>
	/// The rest of GameUnit's callbacks, in registration order. Instance methods take the unit as
	/// argument 1; a single signature is checked with CheckArgsCount and CheckObject (a wrong
	/// argument raises a Lua error), overloads are told apart by count and TypeChecker, first match
	/// wins. Each returns the number of values it pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetType(IntPtr L)
	{
		try
		{
			// Exactly two stack slots are required, the unit and the type. A call with one or
			// three arguments becomes a Lua error before any value is read.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// luaL_checknumber returns a double, and the cast truncates it toward zero, so 3.9
			// arrives as 3 and -3.9 as -3. A value that is not a number raises a Lua type error
			// instead.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// All argument checks finish before this call, so a bad argument leaves the unit
			// untouched. The single-signature callbacks below read and check everything first in
			// the same way.
			obj.SetType(arg0);
			// Returning 0 tells Lua that nothing was pushed, so the Lua call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception raises the caught exception as a Lua error on L, so a failure in
			// GameUnit reaches the Lua caller as an ordinary error. Its return value becomes the
			// callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Destroy takes nothing but the unit and forwards straight to GameUnit.Destroy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// If argument 1 is nil, CheckObject yields null and the call below throws a
			// NullReferenceException. The catch reports that to Lua like any other error, and the
			// same holds for every instance callback here.
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This callback and CloseViewDetector form a pair. The wrapper does not track whether the
	/// detector is open, so repeated calls all reach GameUnit unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenViewDetector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.OpenViewDetector();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is the counterpart of OpenViewDetector. The binding does not check whether it was
	/// opened first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseViewDetector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.CloseViewDetector();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is the auto-attack counterpart of OpenViewDetector. It is paired with
	/// CloseAutoAtkDetector below, and the wrapper keeps no record between the two calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenAutoAtkDetector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.OpenAutoAtkDetector();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This callback closes what OpenAutoAtkDetector opened, with the same single-argument shape
	/// and no result pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseAutoAtkDetector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.CloseAutoAtkDetector();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Initialization is split into separate Lua-visible calls such as Init, InitFSM, InitSkillSlot
	/// and the Init*Listen methods. The wrapper enforces no order among them, so the order the Lua
	/// caller chooses is the only order applied.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitFSM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.InitFSM();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnPrint takes only the unit and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPrint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.OnPrint();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// luaL_checkboolean accepts only a Lua boolean. A nil or a number in argument 2 raises
			// a type error rather than counting as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActive(arg0);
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
			// Seven slots are needed: the unit plus six arguments in the order of GameUnit.Init's
			// parameters. Slots 2 and 5 must be numbers, and slots 3, 4, 6 and 7 must pass
			// CheckObject for ViSpace, ViInt3, EntityStruct and EntityControllor.
			ToLua.CheckArgsCount(L, 7);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			ViSpace arg1 = (ViSpace)ToLua.CheckObject(L, 3, typeof(ViSpace));
			ViInt3 arg2 = (ViInt3)ToLua.CheckObject(L, 4, typeof(ViInt3));
			// The number in slot 5 is truncated like slot 2, so 10.8 arrives as 10.
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			EntityStruct arg4 = (EntityStruct)ToLua.CheckObject(L, 6, typeof(EntityStruct));
			EntityControllor arg5 = (EntityControllor)ToLua.CheckObject(L, 7, typeof(EntityControllor));
			// Init runs only after all six arguments have been checked. A wrong type in slot 7
			// therefore stops the call before Init starts.
			obj.Init(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLogicUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The one numeric argument is truncated to int before OnLogicUpdate sees it. For
			// example, 33.5 arrives as 33 and 0.9 arrives as 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OnLogicUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// InitSkillSlot takes only the unit and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitSkillSlot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.InitSkillSlot();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This callback pairs with DelFromCollideSystem below. Neither wrapper checks whether the unit
	/// is already registered, so that rule, if any, is up to GameUnit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToCollideSystem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.AddToCollideSystem();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is the removal half of AddToCollideSystem, with the same one-argument shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelFromCollideSystem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.DelFromCollideSystem();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Argument 2 must pass CheckObject as a ViSpace. The unit is argument 1, as in OnLeaveSpace
	/// below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnterSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			ViSpace arg0 = (ViSpace)ToLua.CheckObject(L, 2, typeof(ViSpace));
			obj.OnEnterSpace(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This mirrors OnEnterSpace: the same two slots, forwarded to OnLeaveSpace.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLeaveSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			ViSpace arg0 = (ViSpace)ToLua.CheckObject(L, 2, typeof(ViSpace));
			obj.OnLeaveSpace(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CloseLogic takes only the unit and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseLogic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.CloseLogic();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdateCollide(IntPtr L)
	{
		try
		{
			// The three slots are read in order: unit, boolean and ViInt3. A number in slot 2
			// fails luaL_checkboolean even though Lua would treat it as true.
			ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			ViInt3 arg1 = (ViInt3)ToLua.CheckObject(L, 3, typeof(ViInt3));
			obj.OnUpdateCollide(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCollideChage(IntPtr L)
	{
		try
		{
			// The single boolean argument has to be a real Lua boolean, as in SetActive.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.OnCollideChage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ChangeToBodyPhysics is forwarded with no arguments beyond the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeToBodyPhysics(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.ChangeToBodyPhysics();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// These state-entry hooks are reachable from Lua as plain calls. The wrapper does not check
	/// which state the unit is in before forwarding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnterIdleState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.OnEnterIdleState();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This death-state hook is forwarded with only the unit and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnterDeathState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.OnEnterDeathState();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFollower(IntPtr L)
	{
		try
		{
			// There are three slots: the owner unit, the follower unit and a FollowerType.
			// FollowerType is read with CheckObject rather than luaL_checknumber, so argument 3
			// has to pass CheckObject's check for that type.
			ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			FollowerType arg1 = (FollowerType)ToLua.CheckObject(L, 3, typeof(FollowerType));
			obj.AddFollower(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelFollower(IntPtr L)
	{
		try
		{
			// Only the follower is needed to remove it. The FollowerType given to AddFollower is
			// not passed here.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			obj.DelFollower(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOriginalEntity(IntPtr L)
	{
		try
		{
			// Both slots must pass CheckObject as GameUnit. Argument 2 is the unit handed to
			// SetOriginalEntity.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			obj.SetOriginalEntity(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnChangeAttackState takes only the unit. OnChangeAttackEntityState below has the same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnChangeAttackState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.OnChangeAttackState();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is forwarded with only the unit and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnChangeAttackEntityState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.OnChangeAttackEntityState();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnMoveEnd can be called from Lua directly. The wrapper does not check that a move is under
	/// way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnMoveEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.OnMoveEnd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoAtkActive(IntPtr L)
	{
		try
		{
			// Two slots are needed, the unit and a strict boolean that switches auto-attack
			// through GameUnit.SetAutoAtkActive.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAutoAtkActive(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPatrolRoute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The route has to pass CheckObject as a List<ViInt3> object. GameUnit receives that
			// list object itself.
			List<ViInt3> arg0 = (List<ViInt3>)ToLua.CheckObject(L, 2, typeof(List<ViInt3>));
			obj.SetPatrolRoute(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPatrolPosition(IntPtr L)
	{
		try
		{
			// The ref form returns the bool and then the position it filled in.
			int count = LuaDLL.lua_gettop(L);

			// The one-argument form needs only the unit and pushes the list returned by
			// GetPatrolPosition() as one object.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				List<ViInt3> o = obj.GetPatrolPosition();
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ViInt3)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				bool o = obj.GetPatrolPosition(ref arg0);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushValue(L, arg0);
				return 2;
			}

			// If no branch matched, for example with three arguments or a non-ViInt3 second
			// argument, luaL_throw raises a Lua error that names the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.GetPatrolPosition");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePatrolPosition(IntPtr L)
	{
		try
		{
			// RemovePatrolPosition takes only the unit. ClearPatrolPosition below has the same
			// shape.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.RemovePatrolPosition();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearPatrolPosition(IntPtr L)
	{
		try
		{
			// ClearPatrolPosition is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.ClearPatrolPosition();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpaceLoot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Argument 2 must pass CheckObject as a SpaceLootStruct.
			SpaceLootStruct arg0 = (SpaceLootStruct)ToLua.CheckObject(L, 2, typeof(SpaceLootStruct));
			obj.SetSpaceLoot(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LootMaker(IntPtr L)
	{
		try
		{
			// LootMaker takes only the unit and pushes nothing.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.LootMaker();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAttackSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Both numbers are truncated separately and passed in stack order. For example, (1.5,
			// 2.5) arrives as SetAttackSpeed(1, 2).
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetAttackSpeed(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitAttackTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The target in argument 2 must pass CheckObject as a GameUnit.
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			obj.InitAttackTarget(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InCriticalAngle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			// The pushed value is a real Lua boolean from lua_pushboolean. Argument 2 is the unit
			// being tested against the caller in argument 1.
			bool o = obj.InCriticalAngle(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InAttackRange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			// InAttackRange has the same shape as InCriticalAngle: the other unit goes in, and one
			// boolean comes out.
			bool o = obj.InAttackRange(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InAttackBuffRange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			// InAttackBuffRange is another unit-to-unit boolean query with one result pushed.
			bool o = obj.InAttackBuffRange(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InChaseRange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			// InChaseRange also takes a second unit and returns one boolean.
			bool o = obj.InChaseRange(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreparePhysicsSpell(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The target unit goes in argument 2, and nothing is pushed back.
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			obj.PreparePhysicsSpell(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAttackCast(IntPtr L)
	{
		try
		{
			// OnAttackCast takes only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.OnAttackCast();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndResetAttack(IntPtr L)
	{
		try
		{
			// EndResetAttack is forwarded with no arguments. StartResetAttack follows with the
			// same shape, and the wrapper does not enforce start-before-end.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.EndResetAttack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartResetAttack(IntPtr L)
	{
		try
		{
			// StartResetAttack is the start half of the reset pair above.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.StartResetAttack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelAttack(IntPtr L)
	{
		try
		{
			// CancelAttack takes only the unit and returns nothing.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.CancelAttack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Attack(IntPtr L)
	{
		try
		{
			// Two slots are needed: the attacker, then the target unit that Attack receives.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			obj.Attack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AttackTarget(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Both overloads take two arguments, so only the type of argument 2 separates them.
			// The GameUnit form is tested first, so a value that passes both checks goes to it.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(GameUnit)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
				bool o = obj.AttackTarget(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ApplyTarget)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ApplyTarget arg0 = (ApplyTarget)ToLua.ToObject(L, 2);
				bool o = obj.AttackTarget(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			// Any other argument count, or a second argument of neither type, raises a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.AttackTarget");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetApplyTarget(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The two forms differ only in count: two slots give one observer list, and three give
			// two lists.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ViRefList2<ViObserverNode>)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)ToLua.ToObject(L, 2);
				GameUnit o = obj.GetApplyTarget(arg0);
				// The unit that GetApplyTarget returns is pushed as one object.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ViRefList2<ViObserverNode>), typeof(ViRefList2<ViObserverNode>)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)ToLua.ToObject(L, 2);
				ViRefList2<ViObserverNode> arg1 = (ViRefList2<ViObserverNode>)ToLua.ToObject(L, 3);
				GameUnit o = obj.GetApplyTarget(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.GetApplyTarget");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartHPRecover(IntPtr L)
	{
		try
		{
			// StartHPRecover pairs with EndHPRecover below. The wrapper keeps no flag, so two
			// starts in a row both reach GameUnit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.StartHPRecover();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndHPRecover(IntPtr L)
	{
		try
		{
			// EndHPRecover ends what StartHPRecover began, with the same one-argument shape.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.EndHPRecover();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartMPRecover(IntPtr L)
	{
		try
		{
			// StartMPRecover is the mana counterpart of StartHPRecover and pairs with
			// EndMPRecover.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.StartMPRecover();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndMPRecover(IntPtr L)
	{
		try
		{
			// EndMPRecover is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.EndMPRecover();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartEnergyRecover(IntPtr L)
	{
		try
		{
			// StartEnergyRecover follows the same start/end pattern as the HP and MP calls.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.StartEnergyRecover();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndEnergyRecover(IntPtr L)
	{
		try
		{
			// EndEnergyRecover closes StartEnergyRecover and pushes nothing.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.EndEnergyRecover();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartGoldRecover(IntPtr L)
	{
		try
		{
			// StartGoldRecover is the last of the start/end recovery pairs.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.StartGoldRecover();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndGoldRecover(IntPtr L)
	{
		try
		{
			// EndGoldRecover is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.EndGoldRecover();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMagicDamage(IntPtr L)
	{
		try
		{
			// Three slots are needed: the unit, a DamageStruct and a DamageList. Both of the last
			// two are read with CheckObject in that order.
			ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			DamageStruct arg0 = (DamageStruct)ToLua.CheckObject(L, 2, typeof(DamageStruct));
			DamageList arg1 = (DamageList)ToLua.CheckObject(L, 3, typeof(DamageList));
			obj.DoMagicDamage(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoPhysicsDamage(IntPtr L)
	{
		try
		{
			// DoPhysicsDamage has the same shape as DoMagicDamage. The DamageList in slot 3 is
			// passed to DoPhysicsDamage as given.
			ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			DamageStruct arg0 = (DamageStruct)ToLua.CheckObject(L, 2, typeof(DamageStruct));
			DamageList arg1 = (DamageList)ToLua.CheckObject(L, 3, typeof(DamageList));
			obj.DoPhysicsDamage(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoPhysicsVampire(IntPtr L)
	{
		try
		{
			// The vampire calls take only the DamageStruct, with no DamageList.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			DamageStruct arg0 = (DamageStruct)ToLua.CheckObject(L, 2, typeof(DamageStruct));
			obj.DoPhysicsVampire(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMagicVampire(IntPtr L)
	{
		try
		{
			// DoMagicVampire is the magic counterpart of DoPhysicsVampire, with the same two
			// slots.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			DamageStruct arg0 = (DamageStruct)ToLua.CheckObject(L, 2, typeof(DamageStruct));
			obj.DoMagicVampire(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeroDmgStatics(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Both numbers are truncated toward zero before HeroDmgStatics is called.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.HeroDmgStatics(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddAttackerEnergy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Argument 2 is a unit and argument 3 a number. For example, a 7.9 in slot 3 reaches
			// AddAttackerEnergy as 7.
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.AddAttackerEnergy(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DmgCallback(IntPtr L)
	{
		try
		{
			// Four slots are read in order: unit, strict boolean, number and DamageNode. A failure
			// at any slot stops the call before DmgCallback runs.
			ToLua.CheckArgsCount(L, 4);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			DamageNode arg2 = (DamageNode)ToLua.CheckObject(L, 4, typeof(DamageNode));
			obj.DmgCallback(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSyncData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The int result is pushed with lua_pushinteger, so Lua sees an integer value.
			int o = obj.GetSyncData();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPhysicsAttack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// GetPhysicsAttack returns one integer to Lua.
			int o = obj.GetPhysicsAttack();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMonsterExtraAttack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// GetMonsterExtraAttack takes only the unit and pushes its int result.
			int o = obj.GetMonsterExtraAttack();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNormalAttackDmg(IntPtr L)
	{
		try
		{
			// The out argument counts as an argument (pass nil); the filled-in damage comes back.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// arg0 starts unassigned. The out parameter obliges GetNormalAttackDmg to assign it,
			// so the value pushed is the one it produced, and the Lua value in slot 2 is never
			// read.
			DamageStruct arg0;
			obj.GetNormalAttackDmg(out arg0);
			ToLua.PushValue(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMagicAttackDmg(IntPtr L)
	{
		try
		{
			// The out argument counts as an argument (pass nil); the filled-in damage comes back.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// As in GetNormalAttackDmg, slot 2 is counted but ignored, and only the filled-in
			// DamageStruct is returned.
			DamageStruct arg0;
			obj.GetMagicAttackDmg(out arg0);
			ToLua.PushValue(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPhysicsDef(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			// Argument 2 is the other unit that GetPhysicsDef receives. One integer is pushed
			// back.
			int o = obj.GetPhysicsDef(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMagicDef(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			// GetMagicDef has the same two-unit shape as GetPhysicsDef.
			int o = obj.GetMagicDef(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPhysicsDefDmgPerc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			// The ViFactor result is pushed with PushValue rather than lua_pushinteger, so Lua
			// receives a ViFactor value, not a number.
			ViFactor o = obj.GetPhysicsDefDmgPerc(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMagicDefDmgPerc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			// GetMagicDefDmgPerc is the magic counterpart of GetPhysicsDefDmgPerc, returning one
			// ViFactor.
			ViFactor o = obj.GetMagicDefDmgPerc(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDmg(IntPtr L)
	{
		try
		{
			// GetDmg is static: Lua calls GameUnit.GetDmg(value, type, ...) with a dot.
			ToLua.CheckArgsCount(L, 6);
			// With no unit in slot 1, the arguments start at index 1 here. Slot 1 is the only
			// number, and it is truncated like every other number in this file.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			DmgType arg1 = (DmgType)ToLua.CheckObject(L, 2, typeof(DmgType));
			ViFactor arg2 = (ViFactor)ToLua.CheckObject(L, 3, typeof(ViFactor));
			ViFactor arg3 = (ViFactor)ToLua.CheckObject(L, 4, typeof(ViFactor));
			ViFactor arg4 = (ViFactor)ToLua.CheckObject(L, 5, typeof(ViFactor));
			// The four ViFactor slots 3 to 6 are passed to GetDmg in stack order. Swapping two of
			// them in Lua changes the result without any error.
			ViFactor arg5 = (ViFactor)ToLua.CheckObject(L, 6, typeof(ViFactor));
			int o = GameUnit.GetDmg(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAlive(IntPtr L)
	{
		try
		{
			// IsAlive is static, so a nil unit is a valid argument and answers false.
			ToLua.CheckArgsCount(L, 1);
			// The cast yields null for a nil argument, which GameUnit.IsAlive receives as is.
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool o = GameUnit.IsAlive(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsViewed(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The GameUnit form is tested before the int form, so a unit in argument 2 never
			// reaches the numeric branch.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(GameUnit)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
				bool o = obj.IsViewed(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				// After TypeChecker has accepted an int, lua_tonumber reads it, and the cast
				// truncates any fraction.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				// The static IsViewed(unit, faction) takes the same Lua arguments; it serves a nil unit.
				bool o = obj != null ? obj.IsViewed(arg0) : GameUnit.IsViewed(obj, arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.IsViewed");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMoveLocked(IntPtr L)
	{
		try
		{
			// IsMoveLocked and the queries after it take only the unit and push one boolean.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool o = obj.IsMoveLocked();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTurnLocked(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsTurnLocked is the turn counterpart of IsMoveLocked, with one boolean result.
			bool o = obj.IsTurnLocked();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSpell(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsSpell takes only the unit and pushes one boolean.
			bool o = obj.IsSpell();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSpellDone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsSpellDone has the same one-in, one-out shape as IsSpell.
			bool o = obj.IsSpellDone();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveTo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The five-argument form is checked first. It needs a path list, a ViProvider<ViInt3>
			// and two ints, and the ints are read with lua_tonumber and then truncated.
			if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(List<ViInt3>), typeof(ViProvider<ViInt3>), typeof(int), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				List<ViInt3> arg0 = (List<ViInt3>)ToLua.ToObject(L, 2);
				ViProvider<ViInt3> arg1 = (ViProvider<ViInt3>)ToLua.ToObject(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				obj.MoveTo(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(List<ViInt3>)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				List<ViInt3> arg0 = (List<ViInt3>)ToLua.ToObject(L, 2);
				obj.MoveTo(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ViInt3)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				obj.MoveTo(arg0);
				return 0;
			}

			// Any other count, such as three or four arguments, ends here with a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.MoveTo");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMove(IntPtr L)
	{
		try
		{
			// StopMove takes only the unit and pushes nothing.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.StopMove();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Charge(IntPtr L)
	{
		try
		{
			// Four slots are needed: unit, ViInt3 and two numbers. ChargeMovable below takes the
			// same shape.
			ToLua.CheckArgsCount(L, 4);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.Charge(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChargeMovable(IntPtr L)
	{
		try
		{
			// ChargeMovable reads the same four slots as Charge and passes them in the same order.
			ToLua.CheckArgsCount(L, 4);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.ChargeMovable(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChargeEx(IntPtr L)
	{
		try
		{
			// ChargeEx replaces the single ViInt3 with a List<ViInt3> in slot 2. The two numbers
			// follow as in Charge.
			ToLua.CheckArgsCount(L, 4);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			List<ViInt3> arg0 = (List<ViInt3>)ToLua.CheckObject(L, 2, typeof(List<ViInt3>));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.ChargeEx(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChargeMovableEx(IntPtr L)
	{
		try
		{
			// ChargeMovableEx takes a GameUnit in slot 2 instead of a position. Slots 3 and 4 are
			// truncated numbers.
			ToLua.CheckArgsCount(L, 4);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.ChargeMovableEx(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BlowUp(IntPtr L)
	{
		try
		{
			// Five slots are needed: unit, ViInt3 and three numbers, each truncated separately.
			// For example, (2.2, 3.8, -1.5) arrives as (2, 3, -1).
			ToLua.CheckArgsCount(L, 5);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.BlowUp(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitStateListen(IntPtr L)
	{
		try
		{
			// The Init*Listen calls each take only the unit. The wrapper does not guard against
			// calling one twice.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.InitStateListen();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitAttackListen(IntPtr L)
	{
		try
		{
			// InitAttackListen is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.InitAttackListen();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitStealthListen(IntPtr L)
	{
		try
		{
			// InitStealthListen has the same one-argument shape as the other listen setups.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.InitStealthListen();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitMoveListen(IntPtr L)
	{
		try
		{
			// InitMoveListen is the last of the listen setups in this group.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.InitMoveListen();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsIdleState(IntPtr L)
	{
		try
		{
			// IsIdleState and the state queries that follow push one boolean each.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			bool o = obj.IsIdleState();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAttackState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsAttackState takes only the unit and returns one boolean.
			bool o = obj.IsAttackState();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAttackEntityState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsAttackEntityState returns one boolean for the entity-attack check.
			bool o = obj.IsAttackEntityState();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSpellState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsSpellState returns one boolean.
			bool o = obj.IsSpellState();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDead(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsDead takes only the unit and pushes one boolean.
			bool o = obj.IsDead();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMoveing(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsMoveing takes only the unit and returns one boolean to Lua.
			bool o = obj.IsMoveing();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChargeState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsChargeState returns one boolean.
			bool o = obj.IsChargeState();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInvincibility(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsInvincibility and the three invincibility queries after it share the same shape:
			// the unit goes in, and one boolean comes out.
			bool o = obj.IsInvincibility();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPhysicsInvincibility(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsPhysicsInvincibility returns one boolean.
			bool o = obj.IsPhysicsInvincibility();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMagicInvincibility(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsMagicInvincibility returns one boolean.
			bool o = obj.IsMagicInvincibility();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDisDmgedInvincibility(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsDisDmgedInvincibility returns one boolean.
			bool o = obj.IsDisDmgedInvincibility();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMagicAdb(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// IsMagicAdb takes only the unit and returns one boolean.
			bool o = obj.IsMagicAdb();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasDisMagic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The number is truncated before HasDisMagic sees it. AddDisMagicState further down
			// takes an int the same way.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.HasDisMagic(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The state comes back as a plain integer through lua_pushinteger.
			int o = obj.GetState();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStateEx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// GetStateEx has the same shape as GetState and pushes one integer.
			int o = obj.GetStateEx();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddState(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The ActionState form is tested first. A Lua number reaches the int branch only if it
			// fails the ActionState check.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ActionState)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ActionState arg0 = (ActionState)ToLua.ToObject(L, 2);
				bool o = obj.AddState(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				// lua_tonumber runs after TypeChecker has accepted an int, and the cast drops any
				// fraction.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = obj.AddState(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.AddState");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStateEx(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// AddStateEx uses the same two-branch dispatch as AddState, with ActionStateEx in
			// place of ActionState.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ActionStateEx)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ActionStateEx arg0 = (ActionStateEx)ToLua.ToObject(L, 2);
				bool o = obj.AddStateEx(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = obj.AddStateEx(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.AddStateEx");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelState(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// DelState mirrors AddState's dispatch: the typed form first, then the int form, each
			// pushing one boolean.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ActionState)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ActionState arg0 = (ActionState)ToLua.ToObject(L, 2);
				bool o = obj.DelState(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = obj.DelState(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.DelState");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelStateEx(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// DelStateEx removes through the same ActionStateEx-then-int dispatch used by
			// AddStateEx.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ActionStateEx)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ActionStateEx arg0 = (ActionStateEx)ToLua.ToObject(L, 2);
				bool o = obj.DelStateEx(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = obj.DelStateEx(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.DelStateEx");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasState(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// HasState checks the ActionState form before the int form and pushes one boolean.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ActionState)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ActionState arg0 = (ActionState)ToLua.ToObject(L, 2);
				bool o = obj.HasState(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = obj.HasState(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.HasState");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasStateEx(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// HasStateEx uses the same ActionStateEx-then-int order as AddStateEx and DelStateEx.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ActionStateEx)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				ActionStateEx arg0 = (ActionStateEx)ToLua.ToObject(L, 2);
				bool o = obj.HasStateEx(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = obj.HasStateEx(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.HasStateEx");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStateMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The mask is read with luaL_checknumber and truncated, so a value like 4.0 arrives as
			// 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddStateMask(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelStateMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// DelStateMask takes the same numeric mask as AddStateMask.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DelStateMask(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasStateMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// HasStateMask reads the mask the same way and pushes one boolean.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.HasStateMask(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitFightListen(IntPtr L)
	{
		try
		{
			// InitFightListen pairs with CancelFightListen below. The wrapper keeps no record of
			// whether listening is active.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.InitFightListen();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelFightListen(IntPtr L)
	{
		try
		{
			// CancelFightListen is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.CancelFightListen();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFightState(IntPtr L)
	{
		try
		{
			// AddFightState pairs with DelFightState below, with no arguments beyond the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.AddFightState();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelFightState(IntPtr L)
	{
		try
		{
			// DelFightState is the removal half of AddFightState.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.DelFightState();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNormalStealth(IntPtr L)
	{
		try
		{
			// AddNormalStealth pairs with DelNormalStealth below. Each call is forwarded whatever
			// the current stealth state.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.AddNormalStealth();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelNormalStealth(IntPtr L)
	{
		try
		{
			// DelNormalStealth is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.DelNormalStealth();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNormalDisStealth(IntPtr L)
	{
		try
		{
			// AddNormalDisStealth pairs with DelNormalDisStealth below.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.AddNormalDisStealth();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelNormalDisStealth(IntPtr L)
	{
		try
		{
			// DelNormalDisStealth is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.DelNormalDisStealth();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSupernormalDisStealth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Unlike the normal stealth calls, the supernormal ones carry a number, truncated
			// toward zero.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddSupernormalDisStealth(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelSupernormalDisStealth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The number given here reaches DelSupernormalDisStealth in the same truncated form as
			// in the add call.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DelSupernormalDisStealth(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDisMagicState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The truncated number is passed to AddDisMagicState. HasDisMagic above queries with
			// an int read the same way.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddDisMagicState(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddInvinDisAttack(IntPtr L)
	{
		try
		{
			// AddInvinDisAttack pairs with DelInvinDisAttack below.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.AddInvinDisAttack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelInvinDisAttack(IntPtr L)
	{
		try
		{
			// DelInvinDisAttack is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.DelInvinDisAttack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddInvin(IntPtr L)
	{
		try
		{
			// AddInvin pairs with DelInvin below. The wrapper does not count or balance the calls.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.AddInvin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelInvin(IntPtr L)
	{
		try
		{
			// DelInvin is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.DelInvin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStakes(IntPtr L)
	{
		try
		{
			// AddStakes pairs with DelStakes below, with the same one-argument shape.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.AddStakes();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelStakes(IntPtr L)
	{
		try
		{
			// DelStakes is forwarded with only the unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.DelStakes();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
