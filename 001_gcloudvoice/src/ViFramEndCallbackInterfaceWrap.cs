/// <summary>
/// Registers ViFramEndCallbackInterface for Lua, with
/// ViDoubleLinkNode1&lt;ViFramEndCallbackInterface&gt; as its base table. Only the static Update
/// and Clear are bound, and no New is registered, so Lua cannot construct this type directly.
/// </summary>
public class ViFramEndCallbackInterfaceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ViFramEndCallbackInterface), typeof(ViDoubleLinkNode1<ViFramEndCallbackInterface>));
		L.RegFunction("Update", Update);
		L.RegFunction("Clear", Clear);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			// Both static calls take no arguments; any argument makes CheckArgsCount raise a Lua
			// error before the C# call runs.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ViFramEndCallbackInterface.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ViFramEndCallbackInterface.Clear();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
