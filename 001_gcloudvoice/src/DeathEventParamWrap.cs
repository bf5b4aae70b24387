/// <summary>
/// Exposes DeathEventParam to Lua as a class derived from EventParam, with a four-argument
/// constructor "New", a string conversion, and read/write properties Self, EntityID, SpellID and
/// AtkType. Register must run against a LuaState before Lua code can use the type; it binds each
/// Lua name to one of the static callbacks below. Each callback reads its arguments from the Lua
/// stack, with the object in slot 1 and any new value in slot 2. It returns the count of values it
/// pushed back. Any .NET exception is turned into a Lua error rather than escaping into native
/// code.
/// </summary>
public class DeathEventParamWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar between this call and EndClass attaches to DeathEventParam,
		// so the Begin, register, End order must be kept.
		L.BeginClass(typeof(DeathEventParam), typeof(EventParam), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateDeathEventParam));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter callback, so all four properties are writable
		// from Lua.
		L.RegVar("Self", new LuaInterface.LuaCSFunction(get_Self), new LuaInterface.LuaCSFunction(set_Self));
		L.RegVar("EntityID", new LuaInterface.LuaCSFunction(get_EntityID), new LuaInterface.LuaCSFunction(set_EntityID));
		L.RegVar("SpellID", new LuaInterface.LuaCSFunction(get_SpellID), new LuaInterface.LuaCSFunction(set_SpellID));
		L.RegVar("AtkType", new LuaInterface.LuaCSFunction(get_AtkType), new LuaInterface.LuaCSFunction(set_AtkType));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateDeathEventParam(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only exactly four arguments are accepted; a call with three or five falls through to
			// the ctor error below.
			if (count == 4)
			{
				GameUnit arg0 = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
				// luaL_checknumber yields a double and the cast truncates toward zero, so 7.9 from
				// Lua becomes 7.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// CheckObject returns the enum boxed as object, so it is unboxed to int first and
				// then cast to AttackType.
				AttackType arg3 = (AttackType)(int)LuaInterface.ToLua.CheckObject(L, 4, typeof(AttackType));
				DeathEventParam obj = new DeathEventParam(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DeathEventParam.New");
		}
		catch (System.Exception e)
		{
			// The exception is reported as a Lua error, which keeps it from crossing back into
			// native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Self(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from another failure.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DeathEventParam obj = (DeathEventParam)o;
			GameUnit ret = obj.Self;
			LuaInterface.ToLua.PushObject(L, ret);
			// Returning 1 tells Lua that one result was pushed.
			return 1;
		}
		catch (System.Exception e)
		{
			// If slot 1 held nothing convertible, o stays null and obj.Self throws, so the
			// nil-index message replaces the exception text.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Self on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EntityID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DeathEventParam obj = (DeathEventParam)o;
			int ret = obj.EntityID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SpellID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DeathEventParam obj = (DeathEventParam)o;
			int ret = obj.SpellID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SpellID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AtkType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DeathEventParam obj = (DeathEventParam)o;
			AttackType ret = obj.AtkType;
			// The enum goes through ToLua.Push rather than lua_pushinteger, which the int getters
			// use.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AtkType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Self(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DeathEventParam obj = (DeathEventParam)o;
			// Slot 1 holds the target object and slot 2 holds the value being assigned.
			GameUnit arg0 = (GameUnit)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameUnit));
			obj.Self = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Self on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_EntityID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DeathEventParam obj = (DeathEventParam)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.EntityID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SpellID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DeathEventParam obj = (DeathEventParam)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SpellID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SpellID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AtkType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DeathEventParam obj = (DeathEventParam)o;
			// This uses the same boxed-enum unboxing as the constructor's fourth argument.
			AttackType arg0 = (AttackType)(int)LuaInterface.ToLua.CheckObject(L, 2, typeof(AttackType));
			obj.AtkType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AtkType on a nil value" : e.Message);
		}
	}
}
