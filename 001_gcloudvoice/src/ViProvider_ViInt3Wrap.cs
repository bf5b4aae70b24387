/// <summary>
/// Exposes the Value of a ViProvider&lt;ViInt3&gt; to Lua under the name ViProvider_ViInt3 as a
/// read-only property, since no setter is registered. The getter pushes the ViInt3 with PushValue
/// and reports a nil receiver as an index error.
/// </summary>
public class ViProvider_ViInt3Wrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ViProvider<ViInt3>), typeof(object), "ViProvider_ViInt3");
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("Value", new LuaInterface.LuaCSFunction(get_Value), null);
		L.EndClass();
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Value(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ViProvider<ViInt3> obj = (ViProvider<ViInt3>)o;
			ViInt3 ret = obj.Value;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Value on a nil value" : e.Message);
		}
	}
	
}
