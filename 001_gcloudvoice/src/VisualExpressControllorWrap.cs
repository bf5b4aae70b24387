/*
 * Exposes VisualExpressControllor to Lua through ToLua, with Register binding each Lua name to a
 * static callback. Each callback reads its arguments off the Lua stack, with index 1 holding the
 * instance. Create and CreateTravelEffect pick an overload from the argument count and types. Each
 * callback calls the C# method, pushes any result, and returns how many values it pushed. Register
 * must run on a LuaState before Lua code can call these names.
 */
using System;
using LuaInterface;

public class VisualExpressControllorWrap
{
	public static void Register(LuaState L)
	{
		// The second type names ExpressControllor as the base, so Lua instances also reach members
		// registered for that base. BeginClass and EndClass must bracket every RegFunction call.
		L.BeginClass(typeof(VisualExpressControllor), typeof(ExpressControllor));
		L.RegFunction("Create", Create);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("SpellDestroy", SpellDestroy);
		L.RegFunction("GetFromOffset", GetFromOffset);
		L.RegFunction("CreateTravelEffect", CreateTravelEffect);
		L.RegFunction("New", _CreateVisualExpressControllor);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the static method be handed to native Lua as a function pointer on
	/// ahead-of-time compiled platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVisualExpressControllor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance, so New(x) has a count of 1 and
			// reaches luaL_throw.
			if (count == 0)
			{
				VisualExpressControllor obj = new VisualExpressControllor();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VisualExpressControllor.New");
			}
		}
		catch(Exception e)
		{
			// Any C# exception is turned into a Lua error here instead of unwinding through the
			// native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The count includes the instance at index 1, so a five-argument C# overload needs 6
			// stack values. CheckTypes then confirms every slot before any value is converted.
			if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VisualExpressControllor), typeof(int), typeof(int), typeof(int), typeof(GameUnit), typeof(GameUnit)))
			{
				VisualExpressControllor obj = (VisualExpressControllor)ToLua.ToObject(L, 1);
				// lua_tonumber yields a double, and the cast truncates toward zero, so 2.7 becomes
				// 2 and -2.7 becomes -2.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				GameUnit arg3 = (GameUnit)ToLua.ToObject(L, 5);
				GameUnit arg4 = (GameUnit)ToLua.ToObject(L, 6);
				obj.Create(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 9 && TypeChecker.CheckTypes(L, 1, typeof(VisualExpressControllor), typeof(int), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(ViProvider<ViInt3>), typeof(int), typeof(long), typeof(int), typeof(int)))
			{
				VisualExpressControllor obj = (VisualExpressControllor)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)ToLua.ToObject(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				ViProvider<ViInt3> arg3 = (ViProvider<ViInt3>)ToLua.ToObject(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				// The long slot is read with tolua_toint64, not with a cast from lua_tonumber like
				// the int slots.
				long arg5 = LuaDLL.tolua_toint64(L, 7);
				int arg6 = (int)LuaDLL.lua_tonumber(L, 8);
				int arg7 = (int)LuaDLL.lua_tonumber(L, 9);
				obj.Create(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 10 && TypeChecker.CheckTypes(L, 1, typeof(VisualExpressControllor), typeof(int), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(int), typeof(int), typeof(int), typeof(long), typeof(int), typeof(int)))
			{
				VisualExpressControllor obj = (VisualExpressControllor)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)ToLua.ToObject(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 7);
				long arg6 = LuaDLL.tolua_toint64(L, 8);
				int arg7 = (int)LuaDLL.lua_tonumber(L, 9);
				int arg8 = (int)LuaDLL.lua_tonumber(L, 10);
				obj.Create(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				return 0;
			}
			else
			{
				// This is reached when no overload matches the count or when CheckTypes rejects a
				// slot.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VisualExpressControllor.Create");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			// Fixed-arity methods use CheckArgsCount and CheckObject, which raise a Lua error on a
			// wrong count or type. They do not fall through to another branch.
			ToLua.CheckArgsCount(L, 1);
			VisualExpressControllor obj = (VisualExpressControllor)ToLua.CheckObject(L, 1, typeof(VisualExpressControllor));
			obj.Destroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpellDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VisualExpressControllor obj = (VisualExpressControllor)ToLua.CheckObject(L, 1, typeof(VisualExpressControllor));
			obj.SpellDestroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFromOffset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			VisualExpressControllor obj = (VisualExpressControllor)ToLua.CheckObject(L, 1, typeof(VisualExpressControllor));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameUnit arg1 = (GameUnit)ToLua.CheckObject(L, 3, typeof(GameUnit));
			ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.CheckObject(L, 4, typeof(ViProvider<ViInt3>));
			// The provider is passed by ref, so GetFromOffset may replace it. Pushing arg2
			// afterwards hands the possibly new provider back to Lua, which must use the return
			// value.
			obj.GetFromOffset(arg0, arg1, ref arg2);
			ToLua.PushObject(L, arg2);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateTravelEffect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VisualExpressControllor), typeof(int), typeof(int), typeof(GameUnit), typeof(GameUnit)))
			{
				VisualExpressControllor obj = (VisualExpressControllor)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				GameUnit arg2 = (GameUnit)ToLua.ToObject(L, 4);
				GameUnit arg3 = (GameUnit)ToLua.ToObject(L, 5);
				EffectInterface o = obj.CreateTravelEffect(arg0, arg1, arg2, arg3);
				// The returned EffectInterface is pushed as the single result, and the callback
				// returns 1.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VisualExpressControllor), typeof(int), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(ViProvider<ViInt3>), typeof(int)))
			{
				VisualExpressControllor obj = (VisualExpressControllor)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)ToLua.ToObject(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				ViProvider<ViInt3> arg3 = (ViProvider<ViInt3>)ToLua.ToObject(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				EffectInterface o = obj.CreateTravelEffect(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VisualExpressControllor.CreateTravelEffect");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
