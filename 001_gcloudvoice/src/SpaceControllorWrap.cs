/*
 * Exposes SpaceControllor to Lua scripts. Register declares one Lua class whose functions and
 * properties each map to a static callback below. Every callback reads its arguments from the Lua
 * stack, converts them, calls the matching SpaceControllor member, pushes any results back, and
 * returns how many values it pushed. For instance members, slot 1 holds the SpaceControllor
 * itself. Static members (VisualUpdate, LateUpdate, FrameDelta, CurrentSpace) take no instance. An
 * exception in any callback is caught and reported to Lua as an error, so scripts can use these
 * names only after Register has run on their LuaState.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class SpaceControllorWrap
{
	/// <summary>
	/// Binds every Lua-visible name to its callback between BeginClass and EndClass. A member left
	/// out of this list cannot be reached from Lua even if a callback for it exists, and a name
	/// typed differently here is the name scripts must use.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declares System.Object as the base, so Lua sees no SpaceControllor ancestry beyond plain
		// object behaviour.
		L.BeginClass(typeof(SpaceControllor), typeof(System.Object));
		L.RegFunction("VisualUpdate", VisualUpdate);
		L.RegFunction("LateUpdate", LateUpdate);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Continue", Continue);
		L.RegFunction("CreateSpace", CreateSpace);
		L.RegFunction("CreateObjects", CreateObjects);
		L.RegFunction("OnLogicStart", OnLogicStart);
		L.RegFunction("OnLogicEnd", OnLogicEnd);
		L.RegFunction("OnLogicUpdate", OnLogicUpdate);
		L.RegFunction("OnVisualUpdate", OnVisualUpdate);
		L.RegFunction("OnLateUpdate", OnLateUpdate);
		L.RegFunction("SetCamera", SetCamera);
		L.RegFunction("CreateHitEffect", CreateHitEffect);
		L.RegFunction("Navigate", Navigate);
		L.RegFunction("Pick", Pick);
		L.RegFunction("AreaAuraPushback", AreaAuraPushback);
		L.RegFunction("AreaAuraClear", AreaAuraClear);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("CreateNavMap", CreateNavMap);
		L.RegFunction("CreateShelterMap", CreateShelterMap);
		L.RegFunction("CreateHeros", CreateHeros);
		L.RegFunction("CreateGroupNpcs", CreateGroupNpcs);
		L.RegFunction("CreateNpcController", CreateNpcController);
		L.RegFunction("CreateNormalNpcs", CreateNormalNpcs);
		L.RegFunction("InitLogicTimer", InitLogicTimer);
		L.RegFunction("GetPlayerPosition", GetPlayerPosition);
		// Lets tostring() on a SpaceControllor in Lua go through ToLua's generic op_ToString,
		// which is not defined in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The second delegate is the setter. Entries given null (Info, Config and the rest) are
		// read-only from Lua. Only FrameDelta, Faction and CurrentSpace accept assignment.
		L.RegVar("FrameDelta", get_FrameDelta, set_FrameDelta);
		L.RegVar("Info", get_Info, null);
		L.RegVar("Config", get_Config, null);
		L.RegVar("RewardConfig", get_RewardConfig, null);
		L.RegVar("Shelter", get_Shelter, null);
		L.RegVar("GameSpace", get_GameSpace, null);
		L.RegVar("Navigator", get_Navigator, null);
		L.RegVar("GameStatics", get_GameStatics, null);
		L.RegVar("RobotManager", get_RobotManager, null);
		L.RegVar("Faction", get_Faction, set_Faction);
		L.RegVar("FactionCount", get_FactionCount, null);
		L.RegVar("AreaAuraList", get_AreaAuraList, null);
		L.RegVar("CurrentSpace", get_CurrentSpace, set_CurrentSpace);
		L.RegVar("IsLoaded", get_IsLoaded, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VisualUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber raises a Lua error for a non-numeric argument. The cast to Int32
			// drops any fraction, so 16.9 arrives as 16 and -2.5 as -2.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 1);
			SpaceControllor.VisualUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LateUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// LateUpdate takes a Single, so the Lua number is narrowed from double to float and
			// keeps its fraction, unlike VisualUpdate.
			Single arg0 = (Single)LuaDLL.luaL_checknumber(L, 1);
			SpaceControllor.LateUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a SpaceControllor. Calling the method with a
			// dot instead of a colon shifts the arguments, so this check fails before Pause runs.
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Continue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.Continue();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateSpace(IntPtr L)
	{
		try
		{
			// The argument count, counting self, is read up front because CreateSpace has two
			// overloads that can be told apart only by inspecting the stack.
			int count = LuaDLL.lua_gettop(L);

			// Overload choice: with two values, a number in slot 2 selects CreateSpace(Int32), and
			// a GameInitData selects the other overload. The Int32 test is tried first.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(SpaceControllor), typeof(Int32)))
			{
				SpaceControllor obj = (SpaceControllor)ToLua.ToObject(L, 1);
				// lua_tonumber is used here instead of luaL_checknumber because CheckTypes has
				// already confirmed the type. A value such as 7.8 still becomes 7.
				Int32 arg0 = (Int32)LuaDLL.lua_tonumber(L, 2);
				obj.CreateSpace(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(SpaceControllor), typeof(GameInitData)))
			{
				SpaceControllor obj = (SpaceControllor)ToLua.ToObject(L, 1);
				GameInitData arg0 = (GameInitData)ToLua.ToObject(L, 2);
				obj.CreateSpace(arg0);
				return 0;
			}
			// Reached for any other count or type mix, for example one argument or a string in
			// slot 2. Neither overload runs.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SpaceControllor.CreateSpace");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateObjects(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.CreateObjects();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLogicStart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.OnLogicStart();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLogicEnd(IntPtr L)
	{
		try
		{
			// The expected count of two includes self in slot 1, so the logic argument sits in
			// slot 2.
			ToLua.CheckArgsCount(L, 2);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.OnLogicEnd(arg0);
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
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.OnLogicUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnVisualUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.OnVisualUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLateUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			// Unlike the other On* callbacks, OnLateUpdate receives a float, so fractional values
			// reach the method intact.
			Single arg0 = (Single)LuaDLL.luaL_checknumber(L, 2);
			obj.OnLateUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			// The camera argument must be a ViProvider<ViInt3> object. A raw ViInt3 or a table
			// fails CheckObject.
			ViProvider<ViInt3> arg0 = (ViProvider<ViInt3>)ToLua.CheckObject(L, 2, typeof(ViProvider<ViInt3>));
			obj.SetCamera(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateHitEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			ViProvider<ViInt3> arg1 = (ViProvider<ViInt3>)ToLua.CheckObject(L, 3, typeof(ViProvider<ViInt3>));
			// Whatever EffectInterface the controller returns is pushed as the single Lua result.
			// Returning 1 tells Lua how many stack values belong to the call.
			EffectInterface o = obj.CreateHitEffect(arg0,arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Navigate(IntPtr L)
	{
		try
		{
			// Expects five values: self, two ViInt3 points, an unsigned number and a List<ViInt3>.
			// No result is pushed, so the Lua call returns nothing.
			ToLua.CheckArgsCount(L, 5);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
			ViInt3 arg1 = (ViInt3)ToLua.CheckObject(L, 3, typeof(ViInt3));
			UInt32 arg2 = (UInt32)LuaDLL.luaL_checknumber(L, 4);
			// The list must already be a List<ViInt3> object on the Lua side, because CheckObject
			// performs no conversion from a Lua table.
			List<ViInt3> arg3 = (List<ViInt3>)ToLua.CheckObject(L, 5, typeof(List<ViInt3>));
			obj.Navigate(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
			ViInt3 arg1 = (ViInt3)ToLua.CheckObject(L, 3, typeof(ViInt3));
			ViInt3 arg2 = (ViInt3)ToLua.CheckObject(L, 4, typeof(ViInt3));
			// The third point is passed by ref, so Pick may replace it. The value held after the
			// call is the one pushed back.
			bool o = obj.Pick(arg0,arg1,ref arg2);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushValue(L, arg2);
			// Lua receives two values, in this order: the boolean from Pick, then the ViInt3 as it
			// stands after the call.
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AreaAuraPushback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			// The node type must match ViRefNode2<AuraInterface> exactly for CheckObject to accept
			// it.
			ViRefNode2<AuraInterface> arg0 = (ViRefNode2<AuraInterface>)ToLua.CheckObject(L, 2, typeof(ViRefNode2<AuraInterface>));
			obj.AreaAuraPushback(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AreaAuraClear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.AreaAuraClear();
			return 0;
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
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNavMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			// CheckByteBuffer reads slot 2 into a byte array, which becomes the map data passed to
			// CreateNavMap. CreateShelterMap below reads its buffer the same way.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.CreateNavMap(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateShelterMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.CreateShelterMap(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateHeros(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.CreateHeros();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateGroupNpcs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.CreateGroupNpcs();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNpcController(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.CreateNpcController();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNormalNpcs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.CreateNormalNpcs();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitLogicTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			obj.InitLogicTimer();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerPosition(IntPtr L)
	{
		try
		{
			// Five inputs: self, two integers, a ViInt3 and an integer. The last two go by ref and
			// come back as extra results.
			ToLua.CheckArgsCount(L, 5);
			SpaceControllor obj = (SpaceControllor)ToLua.CheckObject(L, 1, typeof(SpaceControllor));
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			Int32 arg1 = (Int32)LuaDLL.luaL_checknumber(L, 3);
			ViInt3 arg2 = (ViInt3)ToLua.CheckObject(L, 4, typeof(ViInt3));
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			// Both ref arguments may be changed by the call. Their values after it are what Lua
			// sees, not what it passed.
			bool o = obj.GetPlayerPosition(arg0,arg1,ref arg2,ref arg3);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushValue(L, arg2);
			LuaDLL.lua_pushinteger(L, arg3);
			// Three results reach Lua in this order: success flag, position, integer. A caller
			// that unpacks fewer values silently drops the later ones.
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FrameDelta(IntPtr L)
	{
		try
		{
			// FrameDelta is static, so the getter ignores the stack and pushes the shared value
			// that every SpaceControllor sees.
			LuaDLL.lua_pushinteger(L, SpaceControllor.FrameDelta);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Info(IntPtr L)
	{
		// Declared outside the try so the catch can tell a nil receiver apart from a failure
		// inside the property.
		object o = null;

		try
		{
			// ToObject does no type check. Nil in slot 1 leaves o null and makes the property
			// access throw, while an object of another type makes the cast throw.
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			SpaceStruct ret = obj.Info;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// A null receiver is reported with a Lua-style "attempt to index" message. Any other
			// failure passes the exception's own message through.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Info on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Config(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			SpaceConfigStruct ret = obj.Config;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Config on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardConfig(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			SpaceRewardStruct ret = obj.RewardConfig;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RewardConfig on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Shelter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			Shelter ret = obj.Shelter;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Shelter on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			GameSpace ret = obj.GameSpace;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GameSpace on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Navigator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			Navigator ret = obj.Navigator;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Navigator on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameStatics(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			GameStatics ret = obj.GameStatics;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GameStatics on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RobotManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			RobotManager ret = obj.RobotManager;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RobotManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Faction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			ushort ret = obj.Faction;
			// Faction is a ushort and is pushed with lua_pushnumber, whereas FactionCount below
			// uses lua_pushinteger. In both cases Lua sees an integral value.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Faction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FactionCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			int ret = obj.FactionCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FactionCount on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AreaAuraList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			// The ViRefList2 itself is pushed as an object rather than converted into a Lua table,
			// so scripts call its own members to walk it.
			ViRefList2<AuraInterface> ret = obj.AreaAuraList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AreaAuraList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentSpace(IntPtr L)
	{
		try
		{
			// CurrentSpace is static, so it is read without touching slot 1.
			ToLua.PushObject(L, SpaceControllor.CurrentSpace);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsLoaded(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			// The boolean is pushed as a native Lua boolean, so scripts can test it directly in
			// conditions.
			bool ret = obj.IsLoaded;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsLoaded on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FrameDelta(IntPtr L)
	{
		try
		{
			// Assignment puts the new value in slot 2. Slot 1 is not read because FrameDelta is
			// static. As in the getters, a value of 33.7 is stored as 33.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			SpaceControllor.FrameDelta = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Faction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SpaceControllor obj = (SpaceControllor)o;
			// The Lua number is cast to ushort with any fraction dropped, so 3.9 sets Faction to
			// 3.
			ushort arg0 = (ushort)LuaDLL.luaL_checknumber(L, 2);
			obj.Faction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Faction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentSpace(IntPtr L)
	{
		try
		{
			// The new value is read from slot 2 and type-checked as a SpaceControllor before it
			// replaces the static CurrentSpace, which every later get_CurrentSpace returns.
			SpaceControllor arg0 = (SpaceControllor)ToLua.CheckObject(L, 2, typeof(SpaceControllor));
			SpaceControllor.CurrentSpace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
