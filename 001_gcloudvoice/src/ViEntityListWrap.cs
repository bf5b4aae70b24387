/*
 * Exposes ViEntityList to Lua as a class. New builds a list from one numeric size. Destroy, Clear
 * and Push_Back forward to the instance methods of the same names, each taking the list as
 * argument 1. Size and Entities are registered with a getter and a null setter, so Lua can read
 * them but assignment is not wired to any callback.
 */
using System;
using LuaInterface;

public class ViEntityListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ViEntityList), typeof(object), null);
		L.RegFunction("Destroy", new LuaCSFunction(ViEntityListWrap.Destroy));
		L.RegFunction("Clear", new LuaCSFunction(ViEntityListWrap.Clear));
		L.RegFunction("Push_Back", new LuaCSFunction(ViEntityListWrap.Push_Back));
		L.RegFunction("New", new LuaCSFunction(ViEntityListWrap._CreateViEntityList));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("Size", new LuaCSFunction(ViEntityListWrap.get_Size), null);
		L.RegVar("Entities", new LuaCSFunction(ViEntityListWrap.get_Entities), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateViEntityList(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Exactly one argument is required. No other constructor form is exposed, so any other
			// count raises a Lua error.
			if (num == 1)
			{
				// luaL_checknumber returns a Lua number, and the cast to int truncates toward
				// zero. For example, New(4.9) constructs a list with size 4.
				int size = (int)LuaDLL.luaL_checknumber(L, 1);
				ViEntityList obj = new ViEntityList(size);
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViEntityList.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Destroy(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ViEntityList viEntityList = (ViEntityList)ToLua.CheckObject(L, 1, typeof(ViEntityList));
			viEntityList.Destroy();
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
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ViEntityList viEntityList = (ViEntityList)ToLua.CheckObject(L, 1, typeof(ViEntityList));
			viEntityList.Clear();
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
	private static int Push_Back(IntPtr L)
	{
		int result;
		try
		{
			// Requires exactly two arguments: the list, then the entity to append.
			ToLua.CheckArgsCount(L, 2);
			ViEntityList viEntityList = (ViEntityList)ToLua.CheckObject(L, 1, typeof(ViEntityList));
			// CheckObject raises a Lua error unless argument 2 is a ViSpaceEntity.
			ViSpaceEntity obj = (ViSpaceEntity)ToLua.CheckObject(L, 2, typeof(ViSpaceEntity));
			viEntityList.Push_Back(obj);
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
	private static int get_Size(IntPtr L)
	{
		// obj is declared outside the try so the catch can tell a nil receiver apart from other
		// failures. If ToObject yields null, the cast leaves viEntityList null and reading Size
		// throws. The Lua error then says Size was indexed on a nil value; otherwise the
		// exception's own message is used.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ViEntityList viEntityList = (ViEntityList)obj;
			LuaDLL.lua_pushinteger(L, viEntityList.Size);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Size on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Entities(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ViEntityList viEntityList = (ViEntityList)obj;
			// The array is pushed as the single result value.
			ViSpaceEntity[] entities = viEntityList.Entities;
			ToLua.Push(L, entities);
			result = 1;
		}
		catch (Exception e)
		{
			// Same nil-receiver message rule as get_Size, naming Entities instead.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Entities on a nil value" : e.Message);
		}
		return result;
	}
}
