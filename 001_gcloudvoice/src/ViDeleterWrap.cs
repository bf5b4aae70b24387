/*
 * Exposes ViDeleter.Destroy to Lua as a static library. Its single function accepts exactly one
 * ViDeletableInterface object and passes it to ViDeleter.Destroy, returning nothing.
 */
using System;
using LuaInterface;

public class ViDeleterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ViDeleter");
		L.RegFunction("Destroy", new LuaCSFunction(ViDeleterWrap.Destroy));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Destroy(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ViDeletableInterface target = (ViDeletableInterface)ToLua.CheckObject(L, 1, typeof(ViDeletableInterface));
			ViDeleter.Destroy(target);
			int result2 = 0;
			result = result2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
