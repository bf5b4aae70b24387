/*
 * Makes ExpressControllor usable from Lua through the ToLua binding layer. Register builds the Lua
 * class table, and each static callback below reads its arguments from the Lua stack, calls the
 * matching instance member, pushes any result and returns how many values it pushed. Callbacks
 * that fail turn the C# exception into a Lua error through toluaL_exception rather than letting it
 * cross the native boundary. The callback properties accept either a ready DeleOnHitCallback or a
 * plain Lua function, and the latter is wrapped by DelegateFactory.
 */
using System;
using LuaInterface;

public class ExpressControllorWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the class table with System.Object as its base; every RegFunction and
		// RegVar call attaches to that table until EndClass closes it, so new members must be
		// registered between the two calls.
		L.BeginClass(typeof(ExpressControllor), typeof(System.Object), null);
		L.RegFunction("Create", Create);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("SpellDestroy", SpellDestroy);
		L.RegFunction("GetFromOffset", GetFromOffset);
		// Lua constructs instances with ExpressControllor.New(), which is routed to the
		// zero-argument wrapper below.
		L.RegFunction("New", _CreateExpressControllor);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Both callback properties get a getter and a setter; the setters accept a delegate or a
		// raw Lua function.
		L.RegVar("OnHitCallback", get_OnHitCallback, set_OnHitCallback);
		L.RegVar("OnMissCallback", get_OnMissCallback, set_OnMissCallback);
		// A null setter makes AttachNode and CurrentExpressPosition read-only from Lua.
		L.RegVar("AttachNode", get_AttachNode, null);
		L.RegVar("CurrentExpressPosition", get_CurrentExpressPosition, null);
		// Lua calls DeleOnHitCallback(func) or DeleOnHitCallback(func, self) to build a delegate
		// value it can assign or pass on.
		L.RegFunction("DeleOnHitCallback", ExpressControllor_DeleOnHitCallback);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateExpressControllor(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. Only a bare New() is accepted, so New(1) raises
			// the ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ExpressControllor obj = new ExpressControllor();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, was pushed.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ExpressControllor.New");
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

			// Overloads are chosen by argument count first and then by CheckTypes against stack
			// slots starting at 1, which holds the instance itself. For example, a call with the
			// instance, three numbers and two GameUnits has count 6 and takes this five-argument
			// branch.
			if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(ExpressControllor), typeof(int), typeof(int), typeof(int), typeof(GameUnit), typeof(GameUnit)))
			{
				ExpressControllor obj = (ExpressControllor)ToLua.ToObject(L, 1);
				// lua_tonumber yields a double and the cast truncates toward zero, so 2.9 becomes
				// 2. There are no further checks here because CheckTypes has already matched the
				// slots.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				GameUnit arg3 = (GameUnit)ToLua.ToObject(L, 5);
				GameUnit arg4 = (GameUnit)ToLua.ToObject(L, 6);
				obj.Create(arg0,arg1,arg2,arg3,arg4);
				return 0;
			}
			else if (count == 9 && TypeChecker.CheckTypes(L, 1, typeof(ExpressControllor), typeof(int), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(ViProvider<ViInt3>), typeof(int), typeof(long), typeof(int), typeof(int)))
			{
				ExpressControllor obj = (ExpressControllor)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)ToLua.ToObject(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				ViProvider<ViInt3> arg3 = (ViProvider<ViInt3>)ToLua.ToObject(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				// tolua_toint64 reads the slot as a 64-bit integer instead of going through
				// lua_tonumber's double.
				long arg5 = LuaDLL.tolua_toint64(L, 7);
				int arg6 = (int)LuaDLL.lua_tonumber(L, 8);
				int arg7 = (int)LuaDLL.lua_tonumber(L, 9);
				obj.Create(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7);
				return 0;
			}
			else if (count == 10 && TypeChecker.CheckTypes(L, 1, typeof(ExpressControllor), typeof(int), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(int), typeof(int), typeof(int), typeof(long), typeof(int), typeof(int)))
			{
				ExpressControllor obj = (ExpressControllor)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)ToLua.ToObject(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 7);
				long arg6 = LuaDLL.tolua_toint64(L, 8);
				int arg7 = (int)LuaDLL.lua_tonumber(L, 9);
				int arg8 = (int)LuaDLL.lua_tonumber(L, 10);
				obj.Create(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8);
				return 0;
			}
			else
			{
				// This is reached when neither count nor types match any branch; it raises a Lua
				// error that names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ExpressControllor.Create");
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
			// Exactly one argument, the instance, is required; CheckObject raises a Lua error if
			// it is not an ExpressControllor.
			ToLua.CheckArgsCount(L, 1);
			ExpressControllor obj = (ExpressControllor)ToLua.CheckObject(L, 1, typeof(ExpressControllor));
			obj.Destroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SpellDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ExpressControllor obj = (ExpressControllor)ToLua.CheckObject(L, 1, typeof(ExpressControllor));
			obj.SpellDestroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFromOffset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			ExpressControllor obj = (ExpressControllor)ToLua.CheckObject(L, 1, typeof(ExpressControllor));
			// Unlike lua_tonumber above, luaL_checknumber raises an error for a non-number
			// argument.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameUnit arg1 = (GameUnit)ToLua.CheckObject(L, 3, typeof(GameUnit));
			ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.CheckObject(L, 4, typeof(ViProvider<ViInt3>));
			// arg2 is passed by ref, so GetFromOffset may replace it; the value held after the
			// call is pushed as the single result.
			obj.GetFromOffset(arg0,arg1,ref arg2);
			ToLua.PushObject(L, arg2);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnHitCallback(IntPtr L)
	{
		// o is declared outside the try so the catch can tell whether the instance was ever
		// obtained. While it is still null, the error message reports indexing a nil value instead
		// of the exception text.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ExpressControllor obj = (ExpressControllor)o;
			ExpressControllor.DeleOnHitCallback ret = obj.OnHitCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnHitCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnMissCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ExpressControllor obj = (ExpressControllor)o;
			// OnMissCallback uses the same DeleOnHitCallback type as OnHitCallback, so both
			// getters and setters share one delegate shape.
			ExpressControllor.DeleOnHitCallback ret = obj.OnMissCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnMissCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AttachNode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ExpressControllor obj = (ExpressControllor)o;
			ViDoubleLinkNode2<ExpressControllor> ret = obj.AttachNode;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AttachNode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CurrentExpressPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ExpressControllor obj = (ExpressControllor)o;
			ViInt3 ret = obj.CurrentExpressPosition;
			// PushValue is used here, while the other getters push their results with Push or
			// PushObject.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentExpressPosition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnHitCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ExpressControllor obj = (ExpressControllor)o;
			ExpressControllor.DeleOnHitCallback arg0 = null;
			// The Lua type of slot 2 decides how the assigned value becomes a delegate.
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				// Any value that is not a Lua function must already be a DeleOnHitCallback, or
				// CheckObject raises an error.
				arg0 = (ExpressControllor.DeleOnHitCallback)ToLua.CheckObject(L, 2, typeof(ExpressControllor.DeleOnHitCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// A raw Lua function is wrapped by DelegateFactory, so C# code can invoke it as a
				// DeleOnHitCallback.
				arg0 = DelegateFactory.CreateDelegate(typeof(ExpressControllor.DeleOnHitCallback), func) as ExpressControllor.DeleOnHitCallback;
			}

			// The assignment replaces any callback stored before.
			obj.OnHitCallback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnHitCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnMissCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ExpressControllor obj = (ExpressControllor)o;
			ExpressControllor.DeleOnHitCallback arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (ExpressControllor.DeleOnHitCallback)ToLua.CheckObject(L, 2, typeof(ExpressControllor.DeleOnHitCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// This uses the same wrapping as set_OnHitCallback; only the target property
				// differs.
				arg0 = DelegateFactory.CreateDelegate(typeof(ExpressControllor.DeleOnHitCallback), func) as ExpressControllor.DeleOnHitCallback;
			}

			obj.OnMissCallback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnMissCallback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ExpressControllor_DeleOnHitCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Slot 1 must be a Lua function in both forms.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With only the function, the delegate calls it plainly. With a second argument, which
			// must be a table, the factory binds that table as self for each call.
			if (count == 1)
			{
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(ExpressControllor.DeleOnHitCallback), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(ExpressControllor.DeleOnHitCallback), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
