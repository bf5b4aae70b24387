/*
 * These static functions expose GameUnit's view, faction-view and shelter methods and many of its
 * properties to Lua through ToLua. Each one takes the Lua state pointer and reads its arguments
 * from the Lua stack, with the unit at index 1. It then calls the matching GameUnit member, pushes
 * any result and returns how many values it pushed (0 or 1). Method wrappers check the argument
 * count and types before calling. Property getters cast whatever is at index 1 and rely on that
 * cast or the member access to fail. Every wrapper catches exceptions and turns them into Lua
 * errors; the only state they share is the Lua stack.
 */
using System;
using LuaInterface;

public partial class GameUnitWrap
{
	/// <summary>
	/// Marks the static method as a native callback so that AOT-compiled builds can let the Lua
	/// runtime call it through a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasStealth(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the receiver at index 1 (what a Lua colon
			// call supplies) and the numeric argument at index 2.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 2.7 becomes
			// 2 and -2.7 becomes -2 before it reaches GameUnit.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.HasStealth(arg0);
			LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua that one value, the boolean just pushed, is the call's result.
			return 1;
		}
		catch (Exception e)
		{
			// Turns the managed exception into a Lua error, so a failure inside GameUnit does not
			// escape through the native Lua call frame.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// CheckObject accepts only a ViSpaceEntity, or a type derived from it, at index 2, and
			// raises an error for anything else, nil included.
			ViSpaceEntity arg0 = (ViSpaceEntity)ToLua.CheckObject(L, 2, typeof(ViSpaceEntity));
			bool o = obj.IsView(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsViewBlock(IntPtr L)
	{
		try
		{
			// The overload is picked from the actual argument count, receiver included, because
			// Lua passes no signature.
			int count = LuaDLL.lua_gettop(L);

			// The branches are tried in order: a second argument that is a GameUnit takes this
			// branch, e.g. unit:IsViewBlock(other).
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(GameUnit)))
			{
				// No further type check is needed here because CheckTypes has already confirmed
				// both stack slots.
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
				bool o = obj.IsViewBlock(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ViInt3)))
			{
				GameUnit obj = (GameUnit)ToLua.ToObject(L, 1);
				// ToObject returns the ViInt3 as an object, and the cast unboxes it back to the
				// value type.
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				bool o = obj.IsViewBlock(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Any other shape, such as three arguments or a number at index 2, ends here with a
			// Lua error naming the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.IsViewBlock");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JoinFactionView(IntPtr L)
	{
		try
		{
			// Only the receiver is expected; an extra argument fails the count check rather than
			// being ignored.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.JoinFactionView();
			// Returning 0 leaves no results on the Lua side, so the Lua call evaluates to nothing.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisjoinFactionView(IntPtr L)
	{
		try
		{
			// Same single-receiver shape as JoinFactionView, calling the opposite member on the
			// unit.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.DisjoinFactionView();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFactionViewedListen(IntPtr L)
	{
		try
		{
			// The listener registration takes no argument from Lua; everything comes from the unit
			// itself.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.AddFactionViewedListen();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelFactionViewedListen(IntPtr L)
	{
		try
		{
			// The removal takes the same arguments as AddFactionViewedListen so that Lua scripts
			// can call the two the same way.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.DelFactionViewedListen();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToFactionView(IntPtr L)
	{
		try
		{
			// The faction id arrives as a Lua number and is truncated to int in the same way as
			// HasStealth's argument.
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.AddToFactionView(arg0);
			// GameUnit's boolean result goes back to Lua unchanged.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelFromFactionView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Mirrors AddToFactionView: same argument handling, and a boolean result pushed back.
			bool o = obj.DelFromFactionView(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToFactionObserver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Observer membership uses the same receiver-plus-int calling shape as the faction
			// view calls above.
			bool o = obj.AddToFactionObserver(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelFromFactionObserver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The bool from DelFromFactionObserver is returned as the single Lua result.
			bool o = obj.DelFromFactionObserver(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnterShelter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The shelter argument is truncated to int before OnEnterShelter sees it; nothing is
			// returned to Lua.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OnEnterShelter(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLeaveShelter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Same argument handling as OnEnterShelter, forwarding to the leave counterpart.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OnLeaveShelter(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateShelterStealth(IntPtr L)
	{
		try
		{
			// Three values are required: receiver, numeric id and a flag. A call with only two
			// fails here before anything is read.
			ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The third stack slot is read as a Lua boolean, in the order the arguments are passed
			// to UpdateShelterStealth.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.UpdateShelterStealth(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenFactionViewDetector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The detector is opened with an int read from index 2, truncated like the other
			// numeric arguments.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OpenFactionViewDetector(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseFactionViewDetector(IntPtr L)
	{
		try
		{
			// Closing takes no argument, unlike opening, so the count check here is 1.
			ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.CloseFactionViewDetector();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveRotateSpeed(IntPtr L)
	{
		try
		{
			// MoveRotateSpeed is read from GameUnit itself, so the stack is not touched and this
			// getter works without an instance.
			LuaDLL.lua_pushinteger(L, GameUnit.MoveRotateSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NormalRotateSpeed(IntPtr L)
	{
		try
		{
			// A static value like MoveRotateSpeed, pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, GameUnit.NormalRotateSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssistantList(IntPtr L)
	{
		// o is declared outside the try so that the catch block can tell a nil receiver (o still
		// null) from other failures.
		object o = null;
		try
		{
			// ToObject does no type check; a non-GameUnit at index 1 makes the next cast throw,
			// and that exception's message is reported.
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			ViRefList2<AssistantNode> ret = obj.AssistantList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When index 1 is nil, o stays null and obj.AssistantList throws. The message then
			// reads like a Lua nil-index error instead of a .NET exception text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AssistantList on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PositiveDmgList(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// Has the same type as AssistantList and is read and pushed in the same way.
			ViRefList2<AssistantNode> ret = obj.PositiveDmgList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PositiveDmgList on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EntityStateType(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			EntityStateType ret = obj.EntityStateType;
			// The enum is pushed through ToLua.Push, the overload chosen for EntityStateType
			// values.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityStateType on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartYaw(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			int ret = obj.StartYaw;
			// The integer getters push with lua_pushinteger, so Lua sees an integer rather than a
			// float.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartYaw on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartPosition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			ViInt3 ret = obj.StartPosition;
			// ViInt3 is a value type and goes through PushValue, unlike the class-typed getters
			// below, which use PushObject.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartPosition on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// Type, Faction, FleeDist, MoveSpeed and BodyRadius all follow this int getter
			// pattern, differing only in the member read.
			int ret = obj.Type;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Faction(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			int ret = obj.Faction;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The error text names the property so that a Lua stack trace shows which field was
			// indexed on nil.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Faction on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FleeDist(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			int ret = obj.FleeDist;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FleeDist on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveSpeed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			int ret = obj.MoveSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MoveSpeed on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ImmunityProperty(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			ImmunityProperty ret = obj.ImmunityProperty;
			// Reference-typed results go through PushObject, which is also how this file pushes
			// GameUnit itself at ApplyEntity.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ImmunityProperty on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BodyRadius(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			int ret = obj.BodyRadius;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyRadius on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ApplyEntity(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// The result is another GameUnit, so Lua code can chain further GameUnit calls on it.
			GameUnit ret = obj.ApplyEntity;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ApplyEntity on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ApplyPosition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// Pushed like StartPosition, through the value-type path.
			ViInt3 ret = obj.ApplyPosition;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ApplyPosition on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ApplyPosList(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// The generic List<ViInt3> is pushed as one object; elements are reached through it on
			// the Lua side.
			System.Collections.Generic.List<ViInt3> ret = obj.ApplyPosList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ApplyPosList on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveTarget(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			MoveTarget ret = obj.MoveTarget;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MoveTarget on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillSpell(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// Each spell getter pushes the member with its declared type, SkillSpell here and
			// AttackSpell for PhysicsSpell.
			SkillSpell ret = obj.SkillSpell;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SkillSpell on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsSpell(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			AttackSpell ret = obj.PhysicsSpell;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsSpell on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Info(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// Info, Loot and RewardConfig are struct-named types, but the code pushes them with
			// PushObject like the other reference results.
			EntityStruct ret = obj.Info;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Info on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Loot(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			SpaceLootStruct ret = obj.Loot;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Loot on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Property(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			EntityProperty ret = obj.Property;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Property on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EventHandler(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// This is the unit's own EventHandler type, read from its EventHandler member.
			EventHandler ret = obj.EventHandler;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EventHandler on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewDetector(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// The view detector read here is the member that OpenFactionViewDetector and
			// CloseFactionViewDetector act through on the unit.
			EntityDetector ret = obj.ViewDetector;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ViewDetector on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AutoAtkDetector(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			AutoAttackDetector ret = obj.AutoAtkDetector;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AutoAtkDetector on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EntityTraces(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// Read and pushed with the same PushObject pattern as the other reference-typed
			// getters.
			EntityTraces ret = obj.EntityTraces;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityTraces on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DestroyTimeNode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// The destroy timer node is pushed as its ViTimeNode1 type.
			ViTimeNode1 ret = obj.DestroyTimeNode;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DestroyTimeNode on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardConfig(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			SpaceRewardStruct ret = obj.RewardConfig;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RewardConfig on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightStatics(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// FightStatics is read like the other object getters; a nil receiver gets the named
			// error message.
			FightStatics ret = obj.FightStatics;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FightStatics on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PersonalSlots(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			SkillSlot[] ret = obj.PersonalSlots;
			// Arrays use ToLua.Push rather than PushObject, the same call used for the enum
			// getter.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PersonalSlots on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CommonSlots(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// CommonSlots is pushed the same way as PersonalSlots and EquipmentSlots: a SkillSlot
			// array through ToLua.Push.
			SkillSlot[] ret = obj.CommonSlots;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CommonSlots on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EquipmentSlots(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// The third SkillSlot array getter uses the same push call as the other two.
			SkillSlot[] ret = obj.EquipmentSlots;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EquipmentSlots on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FollowGroup(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// The follower group is pushed as its FollowerGroup type.
			FollowerGroup ret = obj.FollowGroup;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FollowGroup on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EntityControllor(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// The controller member is named EntityControllor and read under that name, and the
			// error message uses the same spelling.
			EntityControllor ret = obj.EntityControllor;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityControllor on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FSM(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GameUnit obj = (GameUnit)o;
			// The state machine's type is parameterised on GameUnit, so Lua gets the
			// FSMMachine<GameUnit> instance that this unit holds.
			FSMMachine<GameUnit> ret = obj.FSM;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FSM on a nil value" : e.Message);
		}
	}
}
