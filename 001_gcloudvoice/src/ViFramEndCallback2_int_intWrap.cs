/// <summary>
/// Exposes ViFramEndCallback2&lt;int, int&gt; to Lua as "ViFramEndCallback2_int_int", whose class
/// table falls back to the already registered ViFramEndCallbackInterface. Lua can create an
/// instance, query or end its attachment, and queue a two-int callback with AsynExec. The callback
/// can be a Lua function, which is wrapped into a C# delegate by DelegateFactory, or an existing
/// delegate object. The Callback entry builds such a delegate on its own, optionally bound to a
/// self table. Exceptions become Lua errors.
/// </summary>
public class ViFramEndCallback2_int_intWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming ViFramEndCallbackInterface as the base means members not found here, such as
		// Update and Clear, are looked up on that class table.
		L.BeginClass(typeof(ViFramEndCallback2<System.Int32, System.Int32>), typeof(ViFramEndCallbackInterface), "ViFramEndCallback2_int_int");
		L.RegFunction("IsAttach", IsAttach);
		L.RegFunction("Detach", Detach);
		L.RegFunction("AsynExec", AsynExec);
		L.RegFunction("New", _CreateViFramEndCallback2_int_int);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegFunction("Callback", ViFramEndCallback2_int_int_Callback);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateViFramEndCallback2_int_int(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is exposed; New(x) with any argument raises a Lua
			// error.
			if (count == 0)
			{
				ViFramEndCallback2<System.Int32, System.Int32> obj = new ViFramEndCallback2<System.Int32, System.Int32>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViFramEndCallback2<int,int>.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsAttach(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ViFramEndCallback2<System.Int32, System.Int32> obj = (ViFramEndCallback2<System.Int32, System.Int32>)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViFramEndCallback2<System.Int32, System.Int32>));
			bool o = obj.IsAttach();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Detach(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ViFramEndCallback2<System.Int32, System.Int32> obj = (ViFramEndCallback2<System.Int32, System.Int32>)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViFramEndCallback2<System.Int32, System.Int32>));
			obj.Detach();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AsynExec(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments are required: the instance, the callback, and the two int
			// values passed to it.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			ViFramEndCallback2<System.Int32, System.Int32> obj = (ViFramEndCallback2<System.Int32, System.Int32>)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViFramEndCallback2<System.Int32, System.Int32>));
			ViFramEndCallback2<System.Int32, System.Int32>.Callback arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// A non-function argument must already be a Callback delegate object, or CheckObject
			// raises an error. A Lua function is wrapped in a new delegate so C# can invoke it
			// later.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (ViFramEndCallback2<System.Int32, System.Int32>.Callback)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViFramEndCallback2<System.Int32, System.Int32>.Callback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(ViFramEndCallback2<System.Int32, System.Int32>.Callback), func) as ViFramEndCallback2<System.Int32, System.Int32>.Callback;
			}

			// Both numbers are truncated toward zero, so AsynExec(cb, 2.9, -1.5) passes 2 and -1.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.AsynExec(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ViFramEndCallback2_int_int_Callback(System.IntPtr L)
	{
		try
		{
			// Argument 1 must be a Lua function. With one argument the delegate calls it directly.
			// With any other count, argument 2 must be a table, which is bound as self so the
			// function is called like a method. A call with no arguments fails in
			// CheckLuaFunction.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(ViFramEndCallback2<System.Int32, System.Int32>.Callback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(ViFramEndCallback2<System.Int32, System.Int32>.Callback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
