/// <summary>
/// Exposes `DetectorCreator` to Lua scripts through the `LuaInterface` binding layer. `Register`
/// opens a class table for the type and binds three entries: `GetDetector`, `New` and `__tostring`.
/// Each callback reads its arguments from the Lua stack and checks the argument count and types to
/// pick one C# overload. It then calls that overload, pushes the single result back and returns 1.
/// Bad input becomes a Lua error through `luaL_throw`, and any C# exception becomes one through
/// `toluaL_exception`.
/// </summary>
public class DetectorCreatorWrap
{
	/// <summary>
	/// `BeginClass` must come first and `EndClass` last, because the `RegFunction` calls between
	/// them attach to the class table that is currently open; `System.Object` is given as the base
	/// type.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(DetectorCreator), typeof(System.Object));
		L.RegFunction("GetDetector", GetDetector);
		L.RegFunction("New", _CreateDetectorCreator);
		// `__tostring` reuses the shared `ToLua.op_ToString` helper, so printing a
		// `DetectorCreator` from Lua goes through the library's common string conversion.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a callback that native Lua code invokes through a
	/// `LuaCSFunction` pointer, which ahead-of-time compiled Mono builds need in order to call back
	/// into managed code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateDetectorCreator(System.IntPtr L)
	{
		try
		{
			// `lua_gettop` gives the number of values Lua passed; the constructor accepts only the
			// zero-argument form.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				DetectorCreator obj = new DetectorCreator();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that exactly one value, the new object, was pushed.
				return 1;
			}
			else
			{
				// Passing any argument to `New` raises a Lua error instead of building an object.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DetectorCreator.New");
			}
		}
		catch (System.Exception e)
		{
			// Any C# exception thrown while constructing is turned into a Lua error, so it does
			// not propagate through the native call.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetDetector(System.IntPtr L)
	{
		try
		{
			// The count picks a group of overloads with 5, 6, 7, 8 or 9 parameters; within a
			// group, the type lists separate them.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// `CheckTypes` compares each stack slot, starting at 1, with the listed types in
			// order. Branches are tried from top to bottom and the first match wins, so their
			// order decides which overload runs when more than one type list accepts the same
			// arguments.
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(ViProvider<ViInt3>)))
			{
				// `lua_tonumber` returns a double, and the cast to int truncates toward zero; for
				// example, 3.7 becomes 3.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				// The long parameter is read with `tolua_toint64` rather than `lua_tonumber`, so
				// it goes through the binding's 64-bit reader.
				long arg2 = LuaInterface.LuaDLL.tolua_toint64(L, 3);
				// `ToObject` returns the C# object behind the userdata in that slot; the cast then
				// gives it its declared type.
				GameUnit arg3 = (GameUnit)LuaInterface.ToLua.ToObject(L, 4);
				ViProvider<ViInt3> arg4 = (ViProvider<ViInt3>)LuaInterface.ToLua.ToObject(L, 5);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4);
				// The `FreeDetector` returned by the overload is pushed as the call's single
				// result.
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(ViProvider<ViInt3>)))
			{
				// This six-argument form takes three leading ints before the long, then a
				// `GameUnit` and a provider.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				long arg3 = LuaInterface.LuaDLL.tolua_toint64(L, 4);
				GameUnit arg4 = (GameUnit)LuaInterface.ToLua.ToObject(L, 5);
				ViProvider<ViInt3> arg5 = (ViProvider<ViInt3>)LuaInterface.ToLua.ToObject(L, 6);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(int), typeof(int)))
			{
				// This six-argument form takes two ints after the `GameUnit` in place of a
				// provider.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				long arg2 = LuaInterface.LuaDLL.tolua_toint64(L, 3);
				GameUnit arg3 = (GameUnit)LuaInterface.ToLua.ToObject(L, 4);
				int arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				int arg5 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(int)))
			{
				// This six-argument form takes a provider followed by one int after the
				// `GameUnit`.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				long arg2 = LuaInterface.LuaDLL.tolua_toint64(L, 3);
				GameUnit arg3 = (GameUnit)LuaInterface.ToLua.ToObject(L, 4);
				ViProvider<ViInt3> arg4 = (ViProvider<ViInt3>)LuaInterface.ToLua.ToObject(L, 5);
				int arg5 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(int), typeof(int)))
			{
				// This seven-argument form takes three leading ints and two trailing ints.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				long arg3 = LuaInterface.LuaDLL.tolua_toint64(L, 4);
				GameUnit arg4 = (GameUnit)LuaInterface.ToLua.ToObject(L, 5);
				int arg5 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				int arg6 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 7);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(ViProvider<ViInt3>)))
			{
				// This seven-argument form takes four leading ints before the long and ends with a
				// provider.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				long arg4 = LuaInterface.LuaDLL.tolua_toint64(L, 5);
				GameUnit arg5 = (GameUnit)LuaInterface.ToLua.ToObject(L, 6);
				ViProvider<ViInt3> arg6 = (ViProvider<ViInt3>)LuaInterface.ToLua.ToObject(L, 7);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(int), typeof(int), typeof(int)))
			{
				// This seven-argument form takes two leading ints and three trailing ints.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				long arg2 = LuaInterface.LuaDLL.tolua_toint64(L, 3);
				GameUnit arg3 = (GameUnit)LuaInterface.ToLua.ToObject(L, 4);
				int arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				int arg5 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				int arg6 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 7);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(int)))
			{
				// This seven-argument form takes three leading ints, then a provider and one int
				// after the `GameUnit`.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				long arg3 = LuaInterface.LuaDLL.tolua_toint64(L, 4);
				GameUnit arg4 = (GameUnit)LuaInterface.ToLua.ToObject(L, 5);
				ViProvider<ViInt3> arg5 = (ViProvider<ViInt3>)LuaInterface.ToLua.ToObject(L, 6);
				int arg6 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 7);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 8 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(int), typeof(int)))
			{
				// This eight-argument form takes four leading ints and two trailing ints.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				long arg4 = LuaInterface.LuaDLL.tolua_toint64(L, 5);
				GameUnit arg5 = (GameUnit)LuaInterface.ToLua.ToObject(L, 6);
				int arg6 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 7);
				int arg7 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 8);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 8 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(ViProvider<ViInt3>), typeof(int)))
			{
				// This eight-argument form takes four leading ints, then a provider and one int.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				long arg4 = LuaInterface.LuaDLL.tolua_toint64(L, 5);
				GameUnit arg5 = (GameUnit)LuaInterface.ToLua.ToObject(L, 6);
				ViProvider<ViInt3> arg6 = (ViProvider<ViInt3>)LuaInterface.ToLua.ToObject(L, 7);
				int arg7 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 8);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 8 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(int), typeof(int), typeof(int)))
			{
				// This eight-argument form takes three leading ints and three trailing ints.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				long arg3 = LuaInterface.LuaDLL.tolua_toint64(L, 4);
				GameUnit arg4 = (GameUnit)LuaInterface.ToLua.ToObject(L, 5);
				int arg5 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				int arg6 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 7);
				int arg7 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 8);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 9 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(long), typeof(GameUnit), typeof(int), typeof(int), typeof(int)))
			{
				// The largest form takes nine arguments: four ints, the long, the `GameUnit` and
				// three ints.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				long arg4 = LuaInterface.LuaDLL.tolua_toint64(L, 5);
				GameUnit arg5 = (GameUnit)LuaInterface.ToLua.ToObject(L, 6);
				int arg6 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 7);
				int arg7 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 8);
				int arg8 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 9);
				FreeDetector o = DetectorCreator.GetDetector(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// When no count and type combination matches, Lua receives an error that names
				// `GetDetector`.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DetectorCreator.GetDetector");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions raised by a cast or by the called overload are reported to Lua as errors
			// rather than escaping the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
