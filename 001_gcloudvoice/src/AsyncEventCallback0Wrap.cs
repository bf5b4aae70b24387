/*
*Please do not modify this file. All changes will be lost when file is re-generated.
*/
using System;
using LuaInterface;

/// <summary>
/// Exposes only a one-argument constructor for AsyncEventCallback0. Lookups not found here fall
/// through to AsyncEventCallbackEx, which is registered as its Lua base.
/// </summary>
public class AsyncEventCallback0Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AsyncEventCallback0), typeof(AsyncEventCallbackEx), null);
		L.RegFunction("New", _CreateAsyncEventCallback0);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAsyncEventCallback0(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				EventCallback0.Delegate arg0 = null;
				LuaTypes funcType = LuaDLL.lua_type(L, 1);

				// A Lua function is wrapped into an EventCallback0.Delegate through
				// DelegateFactory. Any other value must already be such a delegate, or CheckObject
				// raises an error.
				if (funcType != LuaTypes.LUA_TFUNCTION)
				{
					arg0 = (EventCallback0.Delegate)ToLua.CheckObject(L, 1, typeof(EventCallback0.Delegate));
				}
				else
				{
					LuaFunction func = ToLua.ToLuaFunction(L, 1);
					arg0 = DelegateFactory.CreateDelegate(typeof(EventCallback0.Delegate), func) as EventCallback0.Delegate;
				}

				AsyncEventCallback0 obj = new AsyncEventCallback0(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
		
			// Any argument count other than one ends here.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AsyncEventCallback0.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
