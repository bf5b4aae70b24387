/*
 * Exposes PlayerController to Lua through tolua. Register binds Init, Destroy, a no-argument New
 * and six properties. Each callback reads self from the Lua stack, calls the member and pushes the
 * result. All six properties are registered with a null setter, so Lua can read them but not
 * assign them. Exceptions are caught and reported as Lua errors.
 */
using System;
using LuaInterface;

public class PlayerControllerWrap
{
	public static void Register(LuaState L)
	{
		// Registers the class with System.Object as its Lua base. New maps to
		// _CreatePlayerController, which accepts no arguments.
		L.BeginClass(typeof(PlayerController), typeof(System.Object), null);
		L.RegFunction("Init", Init);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("New", _CreatePlayerController);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("Player", get_Player, null);
		L.RegVar("VisualPosition", get_VisualPosition, null);
		L.RegVar("EntityControllor", get_EntityControllor, null);
		L.RegVar("CacheContain", get_CacheContain, null);
		L.RegVar("Faction", get_Faction, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePlayerController(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PlayerController obj = new PlayerController();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PlayerController.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Requires exactly self plus an EntityControllor. CheckObject raises a Lua error if slot 2
	/// holds any other type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerController obj = (PlayerController)ToLua.CheckObject(L, 1, typeof(PlayerController));
			EntityControllor arg0 = (EntityControllor)ToLua.CheckObject(L, 2, typeof(EntityControllor));
			obj.Init(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Takes only self and returns no Lua values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PlayerController obj = (PlayerController)ToLua.CheckObject(L, 1, typeof(PlayerController));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reads the static PlayerController.Instance, so no self argument is taken from the stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, PlayerController.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// o is kept outside the try block so a nil self produces "attempt to index Player on a nil
	/// value" instead of the raw exception message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Player(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerController obj = (PlayerController)o;
			GameUnit ret = obj.Player;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Player on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VisualPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerController obj = (PlayerController)o;
			// VisualPosition is a ViVector3 and goes through PushValue, while the object-typed
			// properties use PushObject.
			ViVector3 ret = obj.VisualPosition;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VisualPosition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EntityControllor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerController obj = (PlayerController)o;
			EntityControllor ret = obj.EntityControllor;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityControllor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CacheContain(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerController obj = (PlayerController)o;
			SkillCacheContain ret = obj.CacheContain;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CacheContain on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Faction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerController obj = (PlayerController)o;
			// Faction is an int and is pushed as a Lua integer.
			int ret = obj.Faction;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Faction on a nil value" : e.Message);
		}
	}
}
