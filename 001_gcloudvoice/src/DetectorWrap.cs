/*
 * Lets Lua scripts drive a Detector through the tolua# runtime. Register builds the Lua class
 * table and binds each name a script can use to one of the static callbacks below. Method
 * callbacks check the exact argument count, fetch the Detector from stack slot 1 and its typed
 * arguments after it, call the matching Detector method, and push a boolean when that method
 * returns one. The int each callback returns tells Lua how many values were pushed. Field getters
 * read one property of the object in slot 1 and push it, and exceptions in every callback are
 * handed to toluaL_exception so they reach the script as Lua errors.
 */
using UnityEngine;
using System;
using LuaInterface;

public class DetectorWrap
{
	/// <summary>
	/// Each string is the name Lua code uses, e.g. detector:SetDir(2) arrives at the SetDir
	/// callback with the detector in slot 1 and 2 in slot 2.
	/// </summary>
	public static void Register(LuaState L)
	{
		// BeginClass opens the table for Detector with System.Object as its base, and the EndClass
		// call at the end of this method closes it; every RegFunction and RegVar between them goes
		// into that table.
		L.BeginClass(typeof(Detector), typeof(System.Object), null);
		L.RegFunction("Init", Init);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("IsActive", IsActive);
		L.RegFunction("IsEmpty", IsEmpty);
		L.RegFunction("SetDir", SetDir);
		L.RegFunction("SetArea", SetArea);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Start", Start);
		L.RegFunction("Detach", Detach);
		L.RegFunction("AddFaction", AddFaction);
		L.RegFunction("DelFaction", DelFaction);
		L.RegFunction("IsView", IsView);
		L.RegFunction("UpdateOldEntity", UpdateOldEntity);
		L.RegFunction("UpdateNewEntity", UpdateNewEntity);
		L.RegFunction("UpdateProbeEntities", UpdateProbeEntities);
		L.RegFunction("Notity", Notity);
		L.RegFunction("Update", Update);
		// Lua's tostring on a detector is routed to ToLua.op_ToString rather than to a callback of
		// this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Every field here is registered with a null setter, so scripts can read these ten fields
		// but no setter exists to write them; the two s_ fields are static members of Detector.
		L.RegVar("s_MaxEntityCount", get_s_MaxEntityCount, null);
		L.RegVar("s_VisibleRange", get_s_VisibleRange, null);
		L.RegVar("Space", get_Space, null);
		L.RegVar("Position", get_Position, null);
		L.RegVar("Area", get_Area, null);
		L.RegVar("EventHandler", get_EventHandler, null);
		L.RegVar("Range", get_Range, null);
		L.RegVar("OldEntities", get_OldEntities, null);
		L.RegVar("EmergeEntities", get_EmergeEntities, null);
		L.RegVar("VanishEntities", get_VanishEntities, null);
		L.EndClass();
	}

	/// <summary>
	/// Called as detector:Init(space, area). The count of three includes the detector itself, and a
	/// wrong count or a slot of the wrong type raises a Lua error before Detector.Init runs.
	/// Nothing is pushed, hence the 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			ViSpace arg0 = (ViSpace)ToLua.CheckObject(L, 2, typeof(ViSpace));
			ViAreaInterface arg1 = (ViAreaInterface)ToLua.CheckObject(L, 3, typeof(ViAreaInterface));
			obj.Init(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the detector; IsActive, IsEmpty, Clear, Detach, UpdateProbeEntities, Notity and
	/// Update use the same one-argument shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns 1 because exactly one boolean is left on the Lua stack for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			bool o = obj.IsActive();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEmpty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			bool o = obj.IsEmpty();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// luaL_checknumber raises a Lua error on a non-number and otherwise returns a double; the int
	/// cast truncates toward zero, so SetDir(2.7) passes 2 and SetDir(-2.7) passes -2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDir(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The area must be a ViAreaInterface object; CheckObject rejects a value of another type with
	/// a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetArea(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			ViAreaInterface arg0 = (ViAreaInterface)ToLua.CheckObject(L, 2, typeof(ViAreaInterface));
			obj.SetArea(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects (detector, timer, number); the number is truncated to uint, so 1000.9 reaches
	/// Detector.Start as 1000.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			ViTimer arg0 = (ViTimer)ToLua.CheckObject(L, 2, typeof(ViTimer));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 3);
			obj.Start(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Detach(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			obj.Detach();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike SetDir, AddFaction and DelFaction hand Detector's bool result back to Lua, so the
	/// script can branch on it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFaction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.AddFaction(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelFaction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.DelFaction(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The second argument must be a GameUnit; the bool from Detector.IsView is pushed as the
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			bool o = obj.IsView(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The argument is checked against the closed generic type ViRefNode2&lt;ViObserverNode&gt;, so
	/// a node with another element type fails the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateOldEntity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			ViRefNode2<ViObserverNode> arg0 = (ViRefNode2<ViObserverNode>)ToLua.CheckObject(L, 2, typeof(ViRefNode2<ViObserverNode>));
			obj.UpdateOldEntity(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a GameUnit, whereas UpdateOldEntity takes a list node; neither pushes anything back to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateNewEntity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			obj.UpdateNewEntity(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateProbeEntities(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			obj.UpdateProbeEntities();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Notity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			obj.Notity();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Detector obj = (Detector)ToLua.CheckObject(L, 1, typeof(Detector));
			obj.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static field getter: it reads Detector.s_MaxEntityCount directly and ignores the stack, so
	/// it needs no instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_MaxEntityCount(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, Detector.s_MaxEntityCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_VisibleRange(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, Detector.s_VisibleRange);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// obj is declared outside the try so the catch can tell a nil receiver from other failures:
	/// with nil in slot 1 the property read throws and the script sees "attempt to index Space on a
	/// nil value"; otherwise it sees the exception's own message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Space(IntPtr L)
	{
		object obj = null;

		try
		{
			// Any type check happens in the cast on the next line, which throws
			// InvalidCastException for a receiver of another class; obj is then non-null, so that
			// exception's message is reported.
			obj = ToLua.ToObject(L, 1);
			Detector self = (Detector)obj;
			ViSpace ret = self.Space;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Space on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Position(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Detector self = (Detector)obj;
			ViInt3 ret = self.Position;
			// Position is a ViInt3 and goes through PushValue, while the reference-typed
			// properties in this class use PushObject.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Position on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Area(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Detector self = (Detector)obj;
			ViAreaInterface ret = self.Area;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Area on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EventHandler(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Detector self = (Detector)obj;
			EventHandler ret = self.EventHandler;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EventHandler on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Range(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Detector self = (Detector)obj;
			int ret = self.Range;
			// Range is an int and is pushed as a Lua integer rather than as an object.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Range on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// OldEntities, EmergeEntities and VanishEntities share this shape and differ only in which
	/// ViRefList2&lt;ViObserverNode&gt; property is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OldEntities(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Detector self = (Detector)obj;
			ViRefList2<ViObserverNode> ret = self.OldEntities;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index OldEntities on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EmergeEntities(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Detector self = (Detector)obj;
			ViRefList2<ViObserverNode> ret = self.EmergeEntities;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index EmergeEntities on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VanishEntities(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Detector self = (Detector)obj;
			ViRefList2<ViObserverNode> ret = self.VanishEntities;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index VanishEntities on a nil value" : e.Message);
		}
	}
}
