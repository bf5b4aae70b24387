/*
 * Exposes the Navigator type to Lua scripts through tolua. Register binds each Lua name to a
 * static callback, and each callback reads its arguments off the Lua stack, calls the matching
 * Navigator member and pushes the results back. Overloads are resolved at run time by argument
 * count and TypeChecker.CheckTypes, trying branches in order so the first match wins. Arguments
 * passed by ref or out come back to Lua as extra return values after the method's own result.
 * Every callback catches exceptions and reports them as Lua errors through toluaL_exception.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NavigatorWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar between
	/// them lands in the Navigator class table. New maps to _CreateNavigator, and Size has both a
	/// getter and a setter, so Lua can read and assign it.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Navigator), typeof(System.Object), null);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("LoadMap", LoadMap);
		L.RegFunction("IsIn", IsIn);
		L.RegFunction("IsBlock", IsBlock);
		L.RegFunction("GetCenterPos", GetCenterPos);
		L.RegFunction("FomatPos", FomatPos);
		L.RegFunction("AddBlock", AddBlock);
		L.RegFunction("DelBlock", DelBlock);
		L.RegFunction("Pick", Pick);
		L.RegFunction("Navigate", Navigate);
		L.RegFunction("RandomRoute", RandomRoute);
		L.RegFunction("RandomFreePos", RandomFreePos);
		L.RegFunction("CreatRectMesh", CreatRectMesh);
		L.RegFunction("ShowNavigate", ShowNavigate);
		L.RegFunction("New", _CreateNavigator);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Size", get_Size, set_Size);
		L.EndClass();
	}

	/// <summary>
	/// Backs Navigator.New in Lua. Only an empty argument list is accepted; any argument raises the
	/// invalid-arguments error. It returns 1 because exactly one userdata, the new instance, was
	/// pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNavigator(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which here is the number of
			// arguments the Lua caller passed.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Navigator obj = new Navigator();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Navigator.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Takes only self. CheckArgsCount raises a Lua error for any other count, and CheckObject
	/// raises one if slot 1 is not a Navigator. Zero Lua results are returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Navigator obj = (Navigator)ToLua.CheckObject(L, 1, typeof(Navigator));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Expects self plus four arguments: a byte buffer, two numbers and a ViRect.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			Navigator obj = (Navigator)ToLua.CheckObject(L, 1, typeof(Navigator));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			// Lua numbers are doubles, and the cast truncates toward zero, so 12.7 arrives as 12
			// and -3.9 as -3.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			ViRect arg3 = (ViRect)ToLua.CheckObject(L, 5, typeof(ViRect));
			obj.LoadMap(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The position is a ref parameter, so its value after the call is pushed after the boolean.
	/// Lua receives two results, as in ok, pos = nav:IsIn(p).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsIn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Navigator obj = (Navigator)ToLua.CheckObject(L, 1, typeof(Navigator));
			ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
			bool o = obj.IsIn(ref arg0);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushValue(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Two overloads are accepted: one ViInt3 point (2 stack slots) or two ints (3 slots). ToObject
	/// is used instead of CheckObject because CheckTypes has already verified every slot. Any other
	/// shape raises the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsBlock(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				bool o = obj.IsBlock(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(int), typeof(int)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				bool o = obj.IsBlock(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Navigator.IsBlock");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Both positions are ref, so three values return: the boolean, then both positions as they
	/// stand after the call, in parameter order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCenterPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Navigator obj = (Navigator)ToLua.CheckObject(L, 1, typeof(Navigator));
			ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
			ViInt3 arg1 = (ViInt3)ToLua.CheckObject(L, 3, typeof(ViInt3));
			bool o = obj.GetCenterPos(ref arg0, ref arg1);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushValue(L, arg0);
			ToLua.PushValue(L, arg1);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Four overloads are chosen by count and types. The two 3-slot forms differ only in whether
	/// slots 2 and 3 hold ViInt3 or ViFactor, and the ViInt3 form is tested first. In the two
	/// 4-slot forms, slots 3 and 4 hold LuaOut placeholders. Their contents are never read; only
	/// their type selects between the ViFactor and int out versions.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FomatPos(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(ViInt3)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				ViInt3 arg1 = (ViInt3)ToLua.ToObject(L, 3);
				obj.FomatPos(ref arg0, ref arg1);
				ToLua.PushValue(L, arg0);
				ToLua.PushValue(L, arg1);
				return 2;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViFactor), typeof(ViFactor)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViFactor arg0 = (ViFactor)ToLua.ToObject(L, 2);
				ViFactor arg1 = (ViFactor)ToLua.ToObject(L, 3);
				// This overload returns a ViInt3, which is pushed first, ahead of the two ref
				// factors, giving three results.
				ViInt3 o = obj.FomatPos(ref arg0, ref arg1);
				ToLua.PushValue(L, o);
				ToLua.PushValue(L, arg0);
				ToLua.PushValue(L, arg1);
				return 3;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(LuaOut<ViFactor>), typeof(LuaOut<ViFactor>)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				// Out parameters need no starting value. They are filled by the call and then
				// pushed after the ref position.
				ViFactor arg1;
				ViFactor arg2;
				obj.FomatPos(ref arg0, out arg1, out arg2);
				ToLua.PushValue(L, arg0);
				ToLua.PushValue(L, arg1);
				ToLua.PushValue(L, arg2);
				return 3;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(LuaOut<int>), typeof(LuaOut<int>)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				int arg1;
				int arg2;
				// This form also returns a bool, so Lua gets four values: the flag, the ref
				// position, and the two ints pushed as Lua integers.
				bool o = obj.FomatPos(ref arg0, out arg1, out arg2);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushValue(L, arg0);
				LuaDLL.lua_pushinteger(L, arg1);
				LuaDLL.lua_pushinteger(L, arg2);
				return 4;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Navigator.FomatPos");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Slot 2 may hold one of three area types, checked in the order rect, sector, round. Each
	/// calls the matching AddBlock overload and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddBlock(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViRectArea)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViRectArea arg0 = (ViRectArea)ToLua.ToObject(L, 2);
				obj.AddBlock(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViSectorArea)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViSectorArea arg0 = (ViSectorArea)ToLua.ToObject(L, 2);
				obj.AddBlock(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViRoundArea)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViRoundArea arg0 = (ViRoundArea)ToLua.ToObject(L, 2);
				obj.AddBlock(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Navigator.AddBlock");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Uses the same dispatch as AddBlock: the three area types are checked in the same order, and
	/// any other value raises the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DelBlock(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViRectArea)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViRectArea arg0 = (ViRectArea)ToLua.ToObject(L, 2);
				obj.DelBlock(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViSectorArea)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViSectorArea arg0 = (ViSectorArea)ToLua.ToObject(L, 2);
				obj.DelBlock(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViRoundArea)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViRoundArea arg0 = (ViRoundArea)ToLua.ToObject(L, 2);
				obj.DelBlock(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Navigator.DelBlock");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Three overloads are selected by 3, 4 or 6 stack slots. In the 4-slot form only the third
	/// position is ref, so just the flag and that position return. In the other two forms every ref
	/// position comes back after the flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Pick(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(ViInt3)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				ViInt3 arg1 = (ViInt3)ToLua.ToObject(L, 3);
				bool o = obj.Pick(ref arg0, ref arg1);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushValue(L, arg0);
				ToLua.PushValue(L, arg1);
				return 3;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(ViInt3), typeof(ViInt3)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				ViInt3 arg1 = (ViInt3)ToLua.ToObject(L, 3);
				ViInt3 arg2 = (ViInt3)ToLua.ToObject(L, 4);
				bool o = obj.Pick(arg0, arg1, ref arg2);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushValue(L, arg2);
				return 2;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(ViInt3), typeof(ViInt3), typeof(int), typeof(ViPixelNavigator.DeleValue)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				ViInt3 arg1 = (ViInt3)ToLua.ToObject(L, 3);
				ViInt3 arg2 = (ViInt3)ToLua.ToObject(L, 4);
				// The number in slot 5 is truncated to int by the cast.
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				ViPixelNavigator.DeleValue arg4 = null;
				// Slot 6 may be a Lua function, which DelegateFactory wraps into a
				// ViPixelNavigator.DeleValue. Otherwise it must be an object already holding that
				// delegate type, which is cast directly.
				LuaTypes funcType6 = LuaDLL.lua_type(L, 6);

				if (funcType6 != LuaTypes.LUA_TFUNCTION)
				{
					arg4 = (ViPixelNavigator.DeleValue)ToLua.ToObject(L, 6);
				}
				else
				{
					LuaFunction func = ToLua.ToLuaFunction(L, 6);
					arg4 = DelegateFactory.CreateDelegate(typeof(ViPixelNavigator.DeleValue), func) as ViPixelNavigator.DeleValue;
				}

				bool o = obj.Pick(ref arg0, ref arg1, ref arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushValue(L, arg0);
				ToLua.PushValue(L, arg1);
				ToLua.PushValue(L, arg2);
				return 4;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Navigator.Pick");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Two overloads are accepted, with 5 or 6 slots; the 6-slot form adds a long in slot 4.
	/// Nothing is pushed, so any output reaches Lua only through the List&lt;ViInt3&gt; object the
	/// caller passed in.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Navigate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(ViInt3), typeof(uint), typeof(List<ViInt3>)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				ViInt3 arg1 = (ViInt3)ToLua.ToObject(L, 3);
				// The Lua number is cast to uint.
				uint arg2 = (uint)LuaDLL.lua_tonumber(L, 4);
				List<ViInt3> arg3 = (List<ViInt3>)ToLua.ToObject(L, 5);
				obj.Navigate(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(ViInt3), typeof(long), typeof(uint), typeof(List<ViInt3>)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				ViInt3 arg1 = (ViInt3)ToLua.ToObject(L, 3);
				// tolua_toint64 reads a full 64-bit value, keeping the precision a Lua double
				// loses above 2^53.
				long arg2 = LuaDLL.tolua_toint64(L, 4);
				uint arg3 = (uint)LuaDLL.lua_tonumber(L, 5);
				List<ViInt3> arg4 = (List<ViInt3>)ToLua.ToObject(L, 6);
				obj.Navigate(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Navigator.Navigate");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The start position is ref and is pushed back as the single result. The list and the optional
	/// int are passed straight through.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RandomRoute(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(List<ViInt3>)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				List<ViInt3> arg1 = (List<ViInt3>)ToLua.ToObject(L, 3);
				obj.RandomRoute(ref arg0, arg1);
				ToLua.PushValue(L, arg0);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(int), typeof(List<ViInt3>)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				List<ViInt3> arg2 = (List<ViInt3>)ToLua.ToObject(L, 4);
				obj.RandomRoute(ref arg0, arg1, arg2);
				ToLua.PushValue(L, arg0);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Navigator.RandomRoute");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The 2-slot form takes only an out placeholder and returns the flag plus the chosen position.
	/// The 4-slot form adds a ref ViInt3 and an int, and returns the flag, the updated position,
	/// then the out position.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RandomFreePos(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(LuaOut<ViInt3>)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0;
				bool o = obj.RandomFreePos(out arg0);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushValue(L, arg0);
				return 2;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Navigator), typeof(ViInt3), typeof(int), typeof(LuaOut<ViInt3>)))
			{
				Navigator obj = (Navigator)ToLua.ToObject(L, 1);
				ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				ViInt3 arg2;
				bool o = obj.RandomFreePos(ref arg0, arg1, out arg2);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushValue(L, arg0);
				ToLua.PushValue(L, arg2);
				return 3;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Navigator.RandomFreePos");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Requires self plus a ViRectArea. The GameObject returned is pushed through the general
	/// object overload of ToLua.Push.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreatRectMesh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Navigator obj = (Navigator)ToLua.CheckObject(L, 1, typeof(Navigator));
			ViRectArea arg0 = (ViRectArea)ToLua.CheckObject(L, 2, typeof(ViRectArea));
			UnityEngine.GameObject o = obj.CreatRectMesh(arg0);
			ToLua.Push(L, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Takes only self, checked the same way as Destroy, and returns no Lua values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowNavigate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Navigator obj = (Navigator)ToLua.CheckObject(L, 1, typeof(Navigator));
			obj.ShowNavigate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// o is declared outside the try block so the catch can tell a nil self from other failures.
	/// With nil, the cast yields null, reading Size throws, and Lua gets "attempt to index Size on
	/// a nil value". Otherwise the exception's own message is passed on.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Size(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Navigator obj = (Navigator)o;
			ViInt3 ret = obj.Size;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Size on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Self is read without a type check, but the new value in slot 2 must be a ViInt3 or
	/// CheckObject raises an error. That error is reported with the exception message because o is
	/// then non-null.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Size(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Navigator obj = (Navigator)o;
			ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
			obj.Size = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Size on a nil value" : e.Message);
		}
	}
}
