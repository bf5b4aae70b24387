/*
 * Makes ExpressManager usable from Lua: a zero-argument constructor, Destroy, the static Instance,
 * and the Create overloads that build an ExpressControllor and hand it back to Lua. Each callback
 * reads its arguments from the Lua stack, calls the matching C# member and pushes the result.
 * Exceptions become Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class ExpressManagerWrap
{
	public static void Register(LuaState L)
	{
		// All registrations attach to this class table until EndClass.
		L.BeginClass(typeof(ExpressManager), typeof(System.Object), null);
		L.RegFunction("Create", Create);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("New", _CreateExpressManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Instance is static and read-only, so there is no setter.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateExpressManager(IntPtr L)
	{
		try
		{
			// Only New() with no arguments is accepted.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ExpressManager obj = new ExpressManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ExpressManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Branches are tested top to bottom and the first match wins. Two pairs share a count,
			// so CheckTypes alone separates them. With count 8, a ViProvider<ViInt3> in slot 4
			// selects the first 8-slot branch and a ViInt3 selects the second. With count 9, a
			// provider in slot 4 selects the first 9-slot branch and a number selects the second.
			if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(ExpressManager), typeof(int), typeof(int), typeof(int), typeof(GameUnit), typeof(GameUnit))) 
			{
				ExpressManager obj = (ExpressManager)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				GameUnit arg3 = (GameUnit)ToLua.ToObject(L, 5);
				GameUnit arg4 = (GameUnit)ToLua.ToObject(L, 6);
				// The created controller is pushed back as the single return value.
				ExpressControllor o = obj.Create(arg0,arg1,arg2,arg3,arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 8 && TypeChecker.CheckTypes(L, 1, typeof(ExpressManager), typeof(int), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(int), typeof(long), typeof(int), typeof(int))) 
			{
				ExpressManager obj = (ExpressManager)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)ToLua.ToObject(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				// The long slot is read with tolua_toint64, not through a double.
				long arg4 = LuaDLL.tolua_toint64(L, 6);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 7);
				int arg6 = (int)LuaDLL.lua_tonumber(L, 8);
				ExpressControllor o = obj.Create(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 8 && TypeChecker.CheckTypes(L, 1, typeof(ExpressManager), typeof(int), typeof(GameUnit), typeof(ViInt3), typeof(ViInt3), typeof(int), typeof(long), typeof(int))) 
			{
				ExpressManager obj = (ExpressManager)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)ToLua.ToObject(L, 3);
				ViInt3 arg2 = (ViInt3)ToLua.ToObject(L, 4);
				ViInt3 arg3 = (ViInt3)ToLua.ToObject(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				long arg5 = LuaDLL.tolua_toint64(L, 7);
				int arg6 = (int)LuaDLL.lua_tonumber(L, 8);
				ExpressControllor o = obj.Create(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 9 && TypeChecker.CheckTypes(L, 1, typeof(ExpressManager), typeof(int), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(ViProvider<ViInt3>), typeof(int), typeof(long), typeof(int), typeof(int))) 
			{
				ExpressManager obj = (ExpressManager)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)ToLua.ToObject(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				ViProvider<ViInt3> arg3 = (ViProvider<ViInt3>)ToLua.ToObject(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				long arg5 = LuaDLL.tolua_toint64(L, 7);
				int arg6 = (int)LuaDLL.lua_tonumber(L, 8);
				int arg7 = (int)LuaDLL.lua_tonumber(L, 9);
				ExpressControllor o = obj.Create(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 9 && TypeChecker.CheckTypes(L, 1, typeof(ExpressManager), typeof(int), typeof(GameUnit), typeof(int), typeof(int), typeof(int), typeof(long), typeof(int), typeof(int))) 
			{
				ExpressManager obj = (ExpressManager)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)ToLua.ToObject(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				long arg5 = LuaDLL.tolua_toint64(L, 7);
				int arg6 = (int)LuaDLL.lua_tonumber(L, 8);
				int arg7 = (int)LuaDLL.lua_tonumber(L, 9);
				ExpressControllor o = obj.Create(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// This is reached when no overload matches; it raises a Lua error that names
				// ExpressManager.Create.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ExpressManager.Create");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			// Destroy requires exactly the instance as its only argument.
			ToLua.CheckArgsCount(L, 1);
			ExpressManager obj = (ExpressManager)ToLua.CheckObject(L, 1, typeof(ExpressManager));
			obj.Destroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// No stack arguments are read; the static Instance is pushed whatever the caller
			// passed.
			ToLua.PushObject(L, ExpressManager.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
