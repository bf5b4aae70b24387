/*
 * Registers ViDoubleLinkNode1<ViFramEndCallbackInterface> as a Lua class. It uses a name without
 * angle brackets, so scripts can write it as a plain identifier. The class exposes a parameterless
 * New plus IsAttach and Detach. Each method callback expects the node itself as argument 1, which
 * Lua's colon-call syntax supplies.
 */
using System;
using LuaInterface;

public class ViDoubleLinkNode1_ViFramEndCallbackInterfaceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ViDoubleLinkNode1<ViFramEndCallbackInterface>), typeof(object), "ViDoubleLinkNode1_ViFramEndCallbackInterface");
		L.RegFunction("IsAttach", new LuaCSFunction(ViDoubleLinkNode1_ViFramEndCallbackInterfaceWrap.IsAttach));
		L.RegFunction("Detach", new LuaCSFunction(ViDoubleLinkNode1_ViFramEndCallbackInterfaceWrap.Detach));
		L.RegFunction("New", new LuaCSFunction(ViDoubleLinkNode1_ViFramEndCallbackInterfaceWrap._CreateViDoubleLinkNode1_ViFramEndCallbackInterface));
		// __tostring lets Lua's tostring display the node through ToLua.op_ToString.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateViDoubleLinkNode1_ViFramEndCallbackInterface(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only a call with no arguments constructs a node. Passing any argument makes New
			// raise a Lua error.
			if (num == 0)
			{
				ViDoubleLinkNode1<ViFramEndCallbackInterface> obj = new ViDoubleLinkNode1<ViFramEndCallbackInterface>();
				// The new node is pushed as the single result, so the function reports 1.
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViDoubleLinkNode1<ViFramEndCallbackInterface>.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsAttach(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject checks that argument 1 is this node type before IsAttach is called.
			ViDoubleLinkNode1<ViFramEndCallbackInterface> viDoubleLinkNode = (ViDoubleLinkNode1<ViFramEndCallbackInterface>)ToLua.CheckObject(L, 1, typeof(ViDoubleLinkNode1<ViFramEndCallbackInterface>));
			bool flag = viDoubleLinkNode.IsAttach();
			// The boolean from IsAttach is the single value returned to Lua.
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Detach(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ViDoubleLinkNode1<ViFramEndCallbackInterface> viDoubleLinkNode = (ViDoubleLinkNode1<ViFramEndCallbackInterface>)ToLua.CheckObject(L, 1, typeof(ViDoubleLinkNode1<ViFramEndCallbackInterface>));
			// Detach produces no value, so zero results are reported.
			viDoubleLinkNode.Detach();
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
