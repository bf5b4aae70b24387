/*
*Please do not modify this file. All changes will be lost when file is re-generated.
*/
using System;
using LuaInterface;

/// <summary>
/// Binds AsyncEventCallbackEx with a no-argument constructor, instance methods that forward
/// straight to the C# object, and a static Make factory.
/// </summary>
public class AsyncEventCallbackExWrap
{
	public static void Register(LuaState L)
	{
		// Giving typeof(object) as the base makes the generic object type this class's Lua parent.
		L.BeginClass(typeof(AsyncEventCallbackEx), typeof(object), null);
		L.RegFunction("Param", Param);
		L.RegFunction("Exec", Exec);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("Detach", Detach);
		L.RegFunction("Update", Update);
		L.RegFunction("Make", Make);
		L.RegFunction("New", _CreateAsyncEventCallbackEx);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAsyncEventCallbackEx(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				AsyncEventCallbackEx obj = new AsyncEventCallbackEx();
				ToLua.PushObject(L, obj);
				return 1;
			}
		
			// New accepts no arguments, so passing even one ends here.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AsyncEventCallbackEx.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Param(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AsyncEventCallbackEx obj = (AsyncEventCallbackEx)ToLua.CheckObject(L, 1, typeof(AsyncEventCallbackEx));
			EventParam arg0 = (EventParam)ToLua.CheckObject(L, 2, typeof(EventParam));
			// Unlike the ApplyTarget and AreaStruct bindings, no write-back to slot 1 follows the
			// call, because the constructor above pushes instances with PushObject. The same holds
			// for Exec, Destroy, Detach and Update.
			obj.Param(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exec(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AsyncEventCallbackEx obj = (AsyncEventCallbackEx)ToLua.CheckObject(L, 1, typeof(AsyncEventCallbackEx));
			obj.Exec();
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
			AsyncEventCallbackEx obj = (AsyncEventCallbackEx)ToLua.CheckObject(L, 1, typeof(AsyncEventCallbackEx));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Detach(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AsyncEventCallbackEx obj = (AsyncEventCallbackEx)ToLua.CheckObject(L, 1, typeof(AsyncEventCallbackEx));
			obj.Detach();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AsyncEventCallbackEx obj = (AsyncEventCallbackEx)ToLua.CheckObject(L, 1, typeof(AsyncEventCallbackEx));
			// The Lua number arrives as a double and is narrowed to float before Update receives
			// it.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Make(IntPtr L)
	{
		try
		{
			// Make is static: its only argument is the callback, not an AsyncEventCallbackEx
			// instance.
			ToLua.CheckArgsCount(L, 1);
			EventCallback0.Delegate arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 1);

			// The conversion matches the AsyncEventCallback0 constructor: a Lua function is
			// wrapped through DelegateFactory, and any other value must already be an
			// EventCallback0.Delegate.
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (EventCallback0.Delegate)ToLua.CheckObject(L, 1, typeof(EventCallback0.Delegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 1);
				arg0 = DelegateFactory.CreateDelegate(typeof(EventCallback0.Delegate), func) as EventCallback0.Delegate;
			}

			// The result is typed AsyncEventCallback0 and pushed as an object, so Lua can call the
			// base-class methods on it.
			AsyncEventCallback0 o = AsyncEventCallbackEx.Make(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
