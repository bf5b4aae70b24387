/*
 * Exposes DamageNode to Lua through tolua. Register declares the class under System.Object and
 * maps Lua names to the static handlers below, which native Lua calls with its state pointer. Each
 * handler reads arguments from stack slots starting at 1 (slot 1 is the instance for methods and
 * properties), calls the matching DamageNode member, pushes any result and returns how many values
 * it pushed. The constructor and GetDmg pick an overload by argument count and types. Callback
 * arguments accept either a Lua function, which is wrapped into a delegate, or an existing
 * delegate object. C# exceptions are turned into Lua errors instead of escaping into native code.
 */
using System;
using LuaInterface;

public class DamageNodeWrap
{

	/// <summary>
	/// Registers four methods, the New constructor, the tostring hook and the Damage, Node and
	/// Callback properties; each RegVar gets both a getter and a setter, so all three are
	/// assignable from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DamageNode), typeof(System.Object),null);
		L.RegFunction("Detach", Detach);
		L.RegFunction("GetDmg", GetDmg);
		L.RegFunction("GetRealDmg", GetRealDmg);
		L.RegFunction("OnDmgCallback", OnDmgCallback);
		L.RegFunction("New", _CreateDamageNode);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Damage", get_Damage, set_Damage);
		L.RegVar("Node", get_Node, set_Node);
		L.RegVar("Callback", get_Callback, set_Callback);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua code as a callback; every
	/// handler in the class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDamageNode(IntPtr L)
	{
		try
		{
			// Dispatch is by stack size: 0 arguments uses the default constructor, 2 a
			// DamageStruct plus a callback, and 4 an int, DmgType, int and callback; any other
			// count or a type mismatch falls through to the error at the end.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				DamageNode obj = new DamageNode();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(DamageStruct), typeof(Callback3<bool, int, DamageNode>.Delegate)))
			{
				DamageStruct arg0 = (DamageStruct)ToLua.CheckObject(L, 1, typeof(DamageStruct));
				Callback3<bool, int, DamageNode>.Delegate arg1 = null;
				LuaTypes funcType4 = LuaDLL.lua_type(L, 2);

				// A non-function value in slot 2 must already be a delegate of the callback type,
				// or CheckObject raises; a Lua function is wrapped by DelegateFactory so C# can
				// invoke it later.
				if (funcType4 != LuaTypes.LUA_TFUNCTION)
				{
					 arg1 = (Callback3<bool, int, DamageNode>.Delegate)ToLua.CheckObject(L, 2, typeof(Callback3<bool, int, DamageNode>.Delegate));
				}
				else
				{
					LuaFunction func = ToLua.ToLuaFunction(L, 2);
					arg1 = DelegateFactory.CreateDelegate(typeof(Callback3<bool, int, DamageNode>.Delegate), func) as Callback3<bool, int, DamageNode>.Delegate;
				}

				DamageNode obj = new DamageNode(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(int), typeof(DmgType), typeof(int), typeof(Callback3<bool, int, DamageNode>.Delegate)))
			{
				// The (int) cast drops any fraction of the Lua number, so 7.9 arrives as 7.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				DmgType arg1 = (DmgType)ToLua.CheckObject(L, 2, typeof(DmgType));
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				Callback3<bool, int, DamageNode>.Delegate arg3 = null;
				LuaTypes funcType5 = LuaDLL.lua_type(L, 4);

				if (funcType5 != LuaTypes.LUA_TFUNCTION)
				{
					 arg3 = (Callback3<bool, int, DamageNode>.Delegate)ToLua.CheckObject(L, 4, typeof(Callback3<bool, int, DamageNode>.Delegate));
				}
				else
				{
					LuaFunction func = ToLua.ToLuaFunction(L, 4);
					arg3 = DelegateFactory.CreateDelegate(typeof(Callback3<bool, int, DamageNode>.Delegate), func) as Callback3<bool, int, DamageNode>.Delegate;
				}

				DamageNode obj = new DamageNode(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached when no overload matches, for example New called with 3 arguments.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DamageNode.New");
		}
		catch(Exception e)
		{
			// Reports the exception to the Lua caller as an error rather than letting it unwind
			// through the native Lua stack.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Detach(IntPtr L)
	{
		try
		{
			// Only the node itself is accepted; nothing is pushed, hence the 0 return.
			ToLua.CheckArgsCount(L, 1);
			DamageNode obj = (DamageNode)ToLua.CheckObject(L, 1, typeof(DamageNode));
			obj.Detach();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDmg(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With one argument the parameterless GetDmg runs; with five, the node plus four
			// ViFactor values are passed in order. TypeChecker has already checked the types, so
			// ToObject is used without a second check.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(DamageNode)))
			{
				DamageNode obj = (DamageNode)ToLua.ToObject(L, 1);
				int o = obj.GetDmg();
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(DamageNode), typeof(ViFactor), typeof(ViFactor), typeof(ViFactor), typeof(ViFactor)))
			{
				DamageNode obj = (DamageNode)ToLua.ToObject(L, 1);
				ViFactor arg0 = (ViFactor)ToLua.ToObject(L, 2);
				ViFactor arg1 = (ViFactor)ToLua.ToObject(L, 3);
				ViFactor arg2 = (ViFactor)ToLua.ToObject(L, 4);
				ViFactor arg3 = (ViFactor)ToLua.ToObject(L, 5);
				int o = obj.GetDmg(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DamageNode.GetDmg");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRealDmg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DamageNode obj = (DamageNode)ToLua.CheckObject(L, 1, typeof(DamageNode));
			int o = obj.GetRealDmg();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDmgCallback(IntPtr L)
	{
		try
		{
			// Expects the node, a boolean and a number; the number is truncated to int before
			// OnDmgCallback receives it.
			ToLua.CheckArgsCount(L, 3);
			DamageNode obj = (DamageNode)ToLua.CheckObject(L, 1, typeof(DamageNode));
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.OnDmgCallback(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Damage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageNode obj = (DamageNode)o;
			DamageStruct ret = obj.Damage;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// If slot 1 gave no object, the message names the property indexed on nil; otherwise
			// the exception's own text is reported. All the accessors below follow this pattern.
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Damage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Node(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageNode obj = (DamageNode)o;
			ViRefNode2<DamageNode> ret = obj.Node;
			// Node goes to Lua through PushObject, whereas Damage above goes through PushValue.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Node on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Callback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageNode obj = (DamageNode)o;
			Callback3<bool, int, DamageNode>.Delegate ret = obj.Callback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Callback on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Damage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageNode obj = (DamageNode)o;
			DamageStruct arg0 = (DamageStruct)ToLua.CheckObject(L, 2, typeof(DamageStruct));
			obj.Damage = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Damage on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Node(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageNode obj = (DamageNode)o;
			ViRefNode2<DamageNode> arg0 = (ViRefNode2<DamageNode>)ToLua.CheckObject(L, 2, typeof(ViRefNode2<DamageNode>));
			obj.Node = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Node on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Callback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DamageNode obj = (DamageNode)o;
			Callback3<bool, int, DamageNode>.Delegate arg0 = null;
			LuaTypes arg0Type = LuaDLL.lua_type(L, 2);

			// Uses the same conversion as the constructor: a Lua function is wrapped, and any
			// other value must already be a delegate of this type.
			if (arg0Type != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Callback3<bool, int, DamageNode>.Delegate)ToLua.CheckObject(L, 2, typeof(Callback3<bool, int, DamageNode>.Delegate));
			}
			else
			{	
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Callback3<bool, int, DamageNode>.Delegate), func) as Callback3<bool, int, DamageNode>.Delegate;
			}

			obj.Callback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null? "attempt to index Callback on a nil value" : e.Message);
		}
	}
}
