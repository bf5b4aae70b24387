/*
 * Exposes the ViDebuger logging facility to Lua as a static library. Register binds each
 * Lua-visible name to one of the private callbacks below. Each callback reads its arguments from
 * the Lua stack, calls, reads or writes the matching static member of ViDebuger, and returns how
 * many values it pushed back. Levels and callbacks are registered as variables with a getter and a
 * setter, so a Lua read goes through a get_ function and a Lua assignment through a set_ function.
 * Every callback wraps its work in a try block, so a .NET exception raised inside it is reported
 * to Lua as an error.
 */
using System;
using LuaInterface;

public class ViDebugerWrap
{
	/// <summary>
	/// Every name registered between BeginStaticLibs and EndStaticLibs lands in the ViDebuger
	/// table. RegVar pairs a getter with a setter, so Lua's field-read and assignment syntax reach
	/// the get_ and set_ callbacks.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ViDebuger");
		L.RegFunction("AssertError", new LuaCSFunction(ViDebugerWrap.AssertError));
		L.RegFunction("AssertWarning", new LuaCSFunction(ViDebugerWrap.AssertWarning));
		L.RegFunction("Error", new LuaCSFunction(ViDebugerWrap.Error));
		L.RegFunction("Warning", new LuaCSFunction(ViDebugerWrap.Warning));
		L.RegFunction("Notice", new LuaCSFunction(ViDebugerWrap.Notice));
		L.RegFunction("Info", new LuaCSFunction(ViDebugerWrap.Info));
		L.RegFunction("Debug", new LuaCSFunction(ViDebugerWrap.Debug));
		L.RegVar("LogLevel", new LuaCSFunction(ViDebugerWrap.get_LogLevel), new LuaCSFunction(ViDebugerWrap.set_LogLevel));
		L.RegVar("WriteLevel", new LuaCSFunction(ViDebugerWrap.get_WriteLevel), new LuaCSFunction(ViDebugerWrap.set_WriteLevel));
		L.RegVar("DebugCallback", new LuaCSFunction(ViDebugerWrap.get_DebugCallback), new LuaCSFunction(ViDebugerWrap.set_DebugCallback));
		L.RegVar("InfoCallback", new LuaCSFunction(ViDebugerWrap.get_InfoCallback), new LuaCSFunction(ViDebugerWrap.set_InfoCallback));
		L.RegVar("NoticeCallback", new LuaCSFunction(ViDebugerWrap.get_NoticeCallback), new LuaCSFunction(ViDebugerWrap.set_NoticeCallback));
		L.RegVar("ErrorCallback", new LuaCSFunction(ViDebugerWrap.get_ErrorCallback), new LuaCSFunction(ViDebugerWrap.set_ErrorCallback));
		L.RegVar("WarningCallback", new LuaCSFunction(ViDebugerWrap.get_WarningCallback), new LuaCSFunction(ViDebugerWrap.set_WarningCallback));
		// OnPrintStringCallback is registered as a function, not a variable. Calling it from Lua
		// builds a delegate of that type, which a script can then assign to any of the five
		// callback variables.
		L.RegFunction("OnPrintStringCallback", new LuaCSFunction(ViDebugerWrap.ViDebuger_OnPrintStringCallback));
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the method as a callback invoked from native Lua code, which
	/// ahead-of-time compiled Mono platforms need for static methods passed as function pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AssertError(IntPtr L)
	{
		int result;
		try
		{
			// Overloads are chosen by argument count, then by type check: exactly one boolean, or
			// a boolean followed by a string. Any other combination falls through to the Lua error
			// below.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1 && TypeChecker.CheckTypes(L, 1, new Type[]
			{
				typeof(bool)
			}))
			{
				bool app = LuaDLL.lua_toboolean(L, 1);
				// Zero is the number of values returned to Lua.
				int result2 = 0;
				return result2;
			}
			if (num == 2 && TypeChecker.CheckTypes(L, 1, new Type[]
			{
				typeof(bool),
				typeof(string)
			}))
			{
				bool app2 = LuaDLL.lua_toboolean(L, 1);
				string text = ToLua.ToString(L, 2);
				int result2 = 0;
				return result2;
			}
			// Reached when neither overload matches, for example AssertError() with no arguments
			// or AssertError("x"). The error text names the method so the failing script call can
			// be found.
			result = LuaDLL.luaL_throw(L, "invalid arguments to method: ViDebuger.AssertError");
		}
		catch (Exception e)
		{
			// Converts the caught .NET exception into a Lua error instead of letting it unwind
			// through native frames.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AssertWarning(IntPtr L)
	{
		int result;
		try
		{
			// Uses the same overload rule as AssertError: one boolean, or a boolean then a string.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1 && TypeChecker.CheckTypes(L, 1, new Type[]
			{
				typeof(bool)
			}))
			{
				bool app = LuaDLL.lua_toboolean(L, 1);
				int result2 = 0;
				return result2;
			}
			if (num == 2 && TypeChecker.CheckTypes(L, 1, new Type[]
			{
				typeof(bool),
				typeof(string)
			}))
			{
				bool app2 = LuaDLL.lua_toboolean(L, 1);
				string text = ToLua.ToString(L, 2);
				int result2 = 0;
				return result2;
			}
			// Reached for any other argument count or type mix.
			result = LuaDLL.luaL_throw(L, "invalid arguments to method: ViDebuger.AssertWarning");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Error(IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount raises a Lua error unless exactly one argument is passed. CheckString
			// then checks that the argument is a string. The string is forwarded as the format
			// with no format arguments.
			ToLua.CheckArgsCount(L, 1);
			string format = ToLua.CheckString(L, 1);
			ViDebuger.Error(format);
			int result2 = 0;
			result = result2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Warning(IntPtr L)
	{
		int result;
		try
		{
			// Same one-string contract as Error, forwarded to ViDebuger.Warning.
			ToLua.CheckArgsCount(L, 1);
			string format = ToLua.CheckString(L, 1);
			ViDebuger.Warning(format);
			int result2 = 0;
			result = result2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Notice(IntPtr L)
	{
		int result;
		try
		{
			// Same one-string contract as Error, forwarded to ViDebuger.Notice.
			ToLua.CheckArgsCount(L, 1);
			string format = ToLua.CheckString(L, 1);
			ViDebuger.Notice(format);
			int result2 = 0;
			result = result2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Info(IntPtr L)
	{
		int result;
		try
		{
			// Same one-string contract as Error, forwarded to ViDebuger.Info.
			ToLua.CheckArgsCount(L, 1);
			string format = ToLua.CheckString(L, 1);
			ViDebuger.Info(format);
			int result2 = 0;
			result = result2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Debug(IntPtr L)
	{
		int result;
		try
		{
			// Same one-string contract as Error, forwarded to ViDebuger.Debug.
			ToLua.CheckArgsCount(L, 1);
			string format = ToLua.CheckString(L, 1);
			ViDebuger.Debug(format);
			int result2 = 0;
			result = result2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LogLevel(IntPtr L)
	{
		int result;
		try
		{
			// Pushes the current level as the single result, so the function reports 1.
			ToLua.Push(L, ViDebuger.LogLevel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WriteLevel(IntPtr L)
	{
		int result;
		try
		{
			// Same single-result pattern as get_LogLevel, for the write level.
			ToLua.Push(L, ViDebuger.WriteLevel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DebugCallback(IntPtr L)
	{
		int result;
		try
		{
			// Pushes the delegate currently held in DebugCallback as one result. The getters for
			// the other four callbacks follow the same pattern.
			ToLua.Push(L, ViDebuger.DebugCallback);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InfoCallback(IntPtr L)
	{
		int result;
		try
		{
			ToLua.Push(L, ViDebuger.InfoCallback);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NoticeCallback(IntPtr L)
	{
		int result;
		try
		{
			ToLua.Push(L, ViDebuger.NoticeCallback);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ErrorCallback(IntPtr L)
	{
		int result;
		try
		{
			ToLua.Push(L, ViDebuger.ErrorCallback);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WarningCallback(IntPtr L)
	{
		int result;
		try
		{
			ToLua.Push(L, ViDebuger.WarningCallback);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LogLevel(IntPtr L)
	{
		int result;
		try
		{
			// A variable assignment reaches the setter with the ViDebuger table at index 1 and the
			// new value at index 2, which is why index 2 is read. The checked value comes back
			// boxed and is cast through int back to ViLogLevel.
			ViLogLevel logLevel = (ViLogLevel)((int)ToLua.CheckObject(L, 2, typeof(ViLogLevel)));
			// The setter pushes nothing, so it returns 0.
			ViDebuger.LogLevel = logLevel;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_WriteLevel(IntPtr L)
	{
		int result;
		try
		{
			// Same index-2 rule and cast as set_LogLevel.
			ViLogLevel writeLevel = (ViLogLevel)((int)ToLua.CheckObject(L, 2, typeof(ViLogLevel)));
			ViDebuger.WriteLevel = writeLevel;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DebugCallback(IntPtr L)
	{
		int result;
		try
		{
			ViDebuger.OnPrintStringCallback debugCallback;
			// A Lua function is wrapped by DelegateFactory into an OnPrintStringCallback delegate.
			// Any other value must already be an object of that delegate type, such as one built
			// by OnPrintStringCallback, or CheckObject raises a Lua error.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				debugCallback = (ViDebuger.OnPrintStringCallback)ToLua.CheckObject(L, 2, typeof(ViDebuger.OnPrintStringCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				debugCallback = (DelegateFactory.CreateDelegate(typeof(ViDebuger.OnPrintStringCallback), func) as ViDebuger.OnPrintStringCallback);
			}
			ViDebuger.DebugCallback = debugCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InfoCallback(IntPtr L)
	{
		int result;
		try
		{
			ViDebuger.OnPrintStringCallback infoCallback;
			// Same function-or-delegate choice as set_DebugCallback.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				infoCallback = (ViDebuger.OnPrintStringCallback)ToLua.CheckObject(L, 2, typeof(ViDebuger.OnPrintStringCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				infoCallback = (DelegateFactory.CreateDelegate(typeof(ViDebuger.OnPrintStringCallback), func) as ViDebuger.OnPrintStringCallback);
			}
			ViDebuger.InfoCallback = infoCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NoticeCallback(IntPtr L)
	{
		int result;
		try
		{
			ViDebuger.OnPrintStringCallback noticeCallback;
			// Same function-or-delegate choice as set_DebugCallback.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				noticeCallback = (ViDebuger.OnPrintStringCallback)ToLua.CheckObject(L, 2, typeof(ViDebuger.OnPrintStringCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				noticeCallback = (DelegateFactory.CreateDelegate(typeof(ViDebuger.OnPrintStringCallback), func) as ViDebuger.OnPrintStringCallback);
			}
			ViDebuger.NoticeCallback = noticeCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ErrorCallback(IntPtr L)
	{
		int result;
		try
		{
			ViDebuger.OnPrintStringCallback errorCallback;
			// Same function-or-delegate choice as set_DebugCallback.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				errorCallback = (ViDebuger.OnPrintStringCallback)ToLua.CheckObject(L, 2, typeof(ViDebuger.OnPrintStringCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				errorCallback = (DelegateFactory.CreateDelegate(typeof(ViDebuger.OnPrintStringCallback), func) as ViDebuger.OnPrintStringCallback);
			}
			ViDebuger.ErrorCallback = errorCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_WarningCallback(IntPtr L)
	{
		int result;
		try
		{
			ViDebuger.OnPrintStringCallback warningCallback;
			// Same function-or-delegate choice as set_DebugCallback.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				warningCallback = (ViDebuger.OnPrintStringCallback)ToLua.CheckObject(L, 2, typeof(ViDebuger.OnPrintStringCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				warningCallback = (DelegateFactory.CreateDelegate(typeof(ViDebuger.OnPrintStringCallback), func) as ViDebuger.OnPrintStringCallback);
			}
			ViDebuger.WarningCallback = warningCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ViDebuger_OnPrintStringCallback(IntPtr L)
	{
		int result;
		try
		{
			// Argument 1 must be a Lua function. With no other arguments the function alone is
			// wrapped. Otherwise argument 2 must be a table, which DelegateFactory binds as the
			// self value for the wrapped function.
			int num = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (num == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(ViDebuger.OnPrintStringCallback), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(ViDebuger.OnPrintStringCallback), func, self);
				ToLua.Push(L, arg);
			}
			// Either branch pushes exactly one value, the new delegate.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
