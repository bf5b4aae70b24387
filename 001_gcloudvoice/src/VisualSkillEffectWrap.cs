/*
 * Exposes VisualSkillEffect to Lua through ToLua. Register declares the class with EffectInterface
 * as its base and binds each Lua name to a static callback. Each callback reads its arguments from
 * the Lua stack, with the effect instance at index 1 as the receiver. It then picks an overload by
 * argument count and runtime types, calls the C# method, and returns how many values it pushed
 * back. Bad arguments raise a Lua error naming the method, and C# exceptions are turned into Lua
 * errors by toluaL_exception rather than leaving the callback.
 */
using System;
using LuaInterface;

public class VisualSkillEffectWrap
{
	/// <summary>
	/// Every RegFunction call must sit between BeginClass and EndClass so that it attaches to the
	/// VisualSkillEffect class table being built. Calling it outside that pair would not register
	/// it as a method of this class.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing EffectInterface as the base type links this class table to that type's table in
		// ToLua's Lua-side hierarchy.
		L.BeginClass(typeof(VisualSkillEffect), typeof(EffectInterface));
		L.RegFunction("StartLinkEffect", new LuaCSFunction(StartLinkEffect));
		L.RegFunction("ReBack", new LuaCSFunction(ReBack));
		L.RegFunction("EndDestroy", new LuaCSFunction(EndDestroy));
		L.RegFunction("StartTravelEffect", new LuaCSFunction(StartTravelEffect));
		L.RegFunction("Stop", new LuaCSFunction(Stop));
		L.RegFunction("StartHitEffect", new LuaCSFunction(StartHitEffect));
		L.RegFunction("Destroy", new LuaCSFunction(Destroy));
		L.RegFunction("End", new LuaCSFunction(End));
		L.RegFunction("MakeExpress", new LuaCSFunction(MakeExpress));
		L.RegFunction("Init", new LuaCSFunction(Init));
		// The method group converts to the same LuaCSFunction delegate type that the other lines
		// build explicitly, so New is registered exactly like the instance methods.
		L.RegFunction("New", _CreateVisualSkillEffect);
		// Binding the __tostring metamethod makes Lua's tostring on an instance go through
		// ToLua.op_ToString.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets a static method be handed to native Lua as a callback when the runtime
	/// compiles ahead of time. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVisualSkillEffect(IntPtr L)
	{
		try
		{
			// lua_gettop is the number of values on the stack, which here is the number of
			// arguments given to New. Only the zero-argument constructor is exposed, so New(x)
			// with any argument goes to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				VisualSkillEffect obj = new VisualSkillEffect();
				ToLua.PushObject(L, obj);
				// One value, the new object pushed just above, is returned to Lua.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VisualSkillEffect.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLinkEffect(IntPtr L)
	{
		try
		{
			// All three overloads take five arguments and differ only in the types of slots 3 and
			// 4. They are tested in the order written, and the first passing CheckTypes wins. For
			// example, (effect, struct, avatarA, avatarB, 2) fails the first test at slot 4 unless
			// avatarB is also a ViProvider<ViInt3>, and then matches the second.
			int count = LuaDLL.lua_gettop(L);

			if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(Avatar), typeof(ViProvider<ViInt3>), typeof(int)))
			{
				// ToObject is used without further checks because CheckTypes has just validated
				// every slot.
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				Avatar arg1 = (Avatar)ToLua.ToObject(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				// lua_tonumber yields a double, and the cast truncates toward zero, so 2.9 becomes
				// 2 and -1.5 becomes -1.
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				obj.StartLinkEffect(arg0, arg1, arg2, arg3);
				// Zero results tells Lua that nothing was pushed.
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(Avatar), typeof(Avatar), typeof(int)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				Avatar arg1 = (Avatar)ToLua.ToObject(L, 3);
				Avatar arg2 = (Avatar)ToLua.ToObject(L, 4);
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				obj.StartLinkEffect(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(ViProvider<ViInt3>), typeof(ViProvider<ViInt3>), typeof(int)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				ViProvider<ViInt3> arg1 = (ViProvider<ViInt3>)ToLua.ToObject(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				obj.StartLinkEffect(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Reached when the count is not 5 or no type combination matched. luaL_throw
				// raises the Lua error, and its return value only satisfies the int signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VisualSkillEffect.StartLinkEffect");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReBack(IntPtr L)
	{
		try
		{
			// Fixed-arity methods skip overload resolution. CheckArgsCount rejects any call that
			// lacks exactly the receiver, and CheckObject raises if slot 1 is not a
			// VisualSkillEffect.
			ToLua.CheckArgsCount(L, 1);
			VisualSkillEffect obj = (VisualSkillEffect)ToLua.CheckObject(L, 1, typeof(VisualSkillEffect));
			obj.ReBack();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndDestroy(IntPtr L)
	{
		try
		{
			// Uses the same one-argument receiver check as ReBack.
			ToLua.CheckArgsCount(L, 1);
			VisualSkillEffect obj = (VisualSkillEffect)ToLua.CheckObject(L, 1, typeof(VisualSkillEffect));
			obj.EndDestroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartTravelEffect(IntPtr L)
	{
		try
		{
			// The int is always slot 3. The four five-argument branches cover every
			// Avatar/ViProvider<ViInt3> pairing of slots 4 and 5. The six-argument branches add a
			// ViMotorInterface in slot 6 only for the matching pairs Avatar/Avatar and
			// provider/provider. A mixed pair with a motor, such as (effect, struct, 1, avatar,
			// provider, motor), therefore raises the invalid-arguments error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(int), typeof(Avatar), typeof(ViProvider<ViInt3>)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				// The truncating cast matches the one in StartLinkEffect, so 3.7 arrives as 3.
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				Avatar arg2 = (Avatar)ToLua.ToObject(L, 4);
				ViProvider<ViInt3> arg3 = (ViProvider<ViInt3>)ToLua.ToObject(L, 5);
				obj.StartTravelEffect(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(int), typeof(Avatar), typeof(Avatar)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				Avatar arg2 = (Avatar)ToLua.ToObject(L, 4);
				Avatar arg3 = (Avatar)ToLua.ToObject(L, 5);
				obj.StartTravelEffect(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(int), typeof(ViProvider<ViInt3>), typeof(ViProvider<ViInt3>)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				ViProvider<ViInt3> arg3 = (ViProvider<ViInt3>)ToLua.ToObject(L, 5);
				obj.StartTravelEffect(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(int), typeof(ViProvider<ViInt3>), typeof(Avatar)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				Avatar arg3 = (Avatar)ToLua.ToObject(L, 5);
				obj.StartTravelEffect(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(int), typeof(Avatar), typeof(Avatar), typeof(ViMotorInterface)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				Avatar arg2 = (Avatar)ToLua.ToObject(L, 4);
				Avatar arg3 = (Avatar)ToLua.ToObject(L, 5);
				ViMotorInterface arg4 = (ViMotorInterface)ToLua.ToObject(L, 6);
				obj.StartTravelEffect(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(int), typeof(ViProvider<ViInt3>), typeof(ViProvider<ViInt3>), typeof(ViMotorInterface)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				ViProvider<ViInt3> arg2 = (ViProvider<ViInt3>)ToLua.ToObject(L, 4);
				ViProvider<ViInt3> arg3 = (ViProvider<ViInt3>)ToLua.ToObject(L, 5);
				ViMotorInterface arg4 = (ViMotorInterface)ToLua.ToObject(L, 6);
				obj.StartTravelEffect(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VisualSkillEffect.StartTravelEffect");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			// Uses the same receiver-only check as ReBack; Stop takes no further arguments.
			ToLua.CheckArgsCount(L, 1);
			VisualSkillEffect obj = (VisualSkillEffect)ToLua.CheckObject(L, 1, typeof(VisualSkillEffect));
			obj.Stop();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartHitEffect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The three-argument forms take either a ViProvider<ViInt3> or an Avatar in slot 3.
			// Only the provider form has a four-argument variant with a trailing int, so (effect,
			// struct, avatar, 5) raises an error.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(ViProvider<ViInt3>)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				ViProvider<ViInt3> arg1 = (ViProvider<ViInt3>)ToLua.ToObject(L, 3);
				obj.StartHitEffect(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(Avatar)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				Avatar arg1 = (Avatar)ToLua.ToObject(L, 3);
				obj.StartHitEffect(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(VisualSkillStruct), typeof(ViProvider<ViInt3>), typeof(int)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				VisualSkillStruct arg0 = (VisualSkillStruct)ToLua.ToObject(L, 2);
				ViProvider<ViInt3> arg1 = (ViProvider<ViInt3>)ToLua.ToObject(L, 3);
				// The trailing int is truncated from the Lua number in the same way as the other
				// int arguments.
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				obj.StartHitEffect(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VisualSkillEffect.StartHitEffect");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			// Uses the same receiver-only check as ReBack.
			ToLua.CheckArgsCount(L, 1);
			VisualSkillEffect obj = (VisualSkillEffect)ToLua.CheckObject(L, 1, typeof(VisualSkillEffect));
			obj.Destroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int End(IntPtr L)
	{
		try
		{
			// Uses the same receiver-only check as ReBack.
			ToLua.CheckArgsCount(L, 1);
			VisualSkillEffect obj = (VisualSkillEffect)ToLua.CheckObject(L, 1, typeof(VisualSkillEffect));
			obj.End();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeExpress(IntPtr L)
	{
		try
		{
			// Argument count alone separates the two overloads. Two arguments means a
			// TravelExpressData, and four means two position providers followed by a
			// TravelExpressStruct. Any other count, or a type mismatch at those counts, raises the
			// error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(TravelExpressData)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				TravelExpressData arg0 = (TravelExpressData)ToLua.ToObject(L, 2);
				obj.MakeExpress(arg0);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VisualSkillEffect), typeof(ViProvider<ViInt3>), typeof(ViProvider<ViInt3>), typeof(TravelExpressStruct)))
			{
				VisualSkillEffect obj = (VisualSkillEffect)ToLua.ToObject(L, 1);
				ViProvider<ViInt3> arg0 = (ViProvider<ViInt3>)ToLua.ToObject(L, 2);
				ViProvider<ViInt3> arg1 = (ViProvider<ViInt3>)ToLua.ToObject(L, 3);
				TravelExpressStruct arg2 = (TravelExpressStruct)ToLua.ToObject(L, 4);
				obj.MakeExpress(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VisualSkillEffect.MakeExpress");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Init has one signature, so it validates each slot directly. CheckObject runs in slot
			// order, so the first slot that is not the expected type raises before Init is called.
			ToLua.CheckArgsCount(L, 3);
			VisualSkillEffect obj = (VisualSkillEffect)ToLua.CheckObject(L, 1, typeof(VisualSkillEffect));
			ViProvider<ViInt3> arg0 = (ViProvider<ViInt3>)ToLua.CheckObject(L, 2, typeof(ViProvider<ViInt3>));
			ViProvider<ViInt3> arg1 = (ViProvider<ViInt3>)ToLua.CheckObject(L, 3, typeof(ViProvider<ViInt3>));
			// Both providers are handed to Init in stack order, slot 2 before slot 3.
			obj.Init(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
