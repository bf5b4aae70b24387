/// <summary>
/// Exposes the generic ViForeignKey&lt;VisualSpellStruct&gt; type to Lua scripts through ToLua as
/// the class "ViForeignKey_VisualSpellStruct". Register binds each Lua name to a static callback.
/// Each callback reads its arguments from the Lua stack at L, calls the matching C# member, and
/// pushes the result. Any C# exception is turned into a Lua error by toluaL_exception instead of
/// escaping into native code.
/// </summary>
public class ViForeignKey_VisualSpellStructWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The null base type means this class table inherits no members from another registered
		// class; all bindings must come between BeginClass and EndClass.
		L.BeginClass(typeof(ViForeignKey<VisualSpellStruct>), null, "ViForeignKey_VisualSpellStruct");
		L.RegFunction("GetData", GetData);
		L.RegFunction("Set", Set);
		L.RegFunction("New", _CreateViForeignKey_VisualSpellStruct);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The three properties get a null setter, so they are read-only from Lua.
		L.RegVar("Data", get_Data, null);
		L.RegVar("PData", get_PData, null);
		L.RegVar("Value", get_Value, null);
		L.EndClass();
	}

	/// <summary>
	/// The constructor is chosen by argument count: one number calls the int constructor, no
	/// arguments calls the default constructor, and any other count raises a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateViForeignKey_VisualSpellStruct(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// luaL_checknumber raises a Lua error for a non-number, and the cast truncates
				// toward zero, so New(3.7) builds the key from 3.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				ViForeignKey<VisualSpellStruct> obj = new ViForeignKey<VisualSpellStruct>(arg0);
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else if (count == 0)
			{
				ViForeignKey<VisualSpellStruct> obj = new ViForeignKey<VisualSpellStruct>();
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViForeignKey<VisualSpellStruct>.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetData(System.IntPtr L)
	{
		try
		{
			// Argument 1 is the key itself and argument 2 is the VisualSpellStruct passed on to
			// GetData; any other argument count is rejected.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ViForeignKey<VisualSpellStruct> obj = (ViForeignKey<VisualSpellStruct>)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViForeignKey<VisualSpellStruct>));
			VisualSpellStruct arg0 = (VisualSpellStruct)LuaInterface.ToLua.CheckObject(L, 2, typeof(VisualSpellStruct));
			VisualSpellStruct o = obj.GetData(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			// SetBack writes obj back into argument 1, so state the call changed on this C# copy
			// reaches the Lua-side value; without it the change would be lost. Set does the same
			// below.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Set(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ViForeignKey<VisualSpellStruct> obj = (ViForeignKey<VisualSpellStruct>)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViForeignKey<VisualSpellStruct>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Set(arg0);
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Data(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver apart: a nil self
		// leaves o null, the property access throws, and Lua sees "attempt to index Data on a nil
		// value" instead of the C# message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ViForeignKey<VisualSpellStruct> obj = (ViForeignKey<VisualSpellStruct>)o;
			VisualSpellStruct ret = obj.Data;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Data on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ViForeignKey<VisualSpellStruct> obj = (ViForeignKey<VisualSpellStruct>)o;
			VisualSpellStruct ret = obj.PData;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PData on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ViForeignKey<VisualSpellStruct> obj = (ViForeignKey<VisualSpellStruct>)o;
			int ret = obj.Value;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Value on a nil value" : e.Message);
		}
	}
}
