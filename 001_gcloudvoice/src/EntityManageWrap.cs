/// <summary>
/// Exposes the EntityManage class to Lua through the ToLua binding layer. Register declares the
/// class with its callable methods and readable properties on a LuaState, and each private static
/// function below is the native callback Lua runs for one of those names. Every callback reads its
/// arguments from the Lua stack, with slot 1 holding the EntityManage receiver for instance
/// members. It forwards the call to that C# object, pushes any results and returns how many values
/// it pushed. Overloaded C# methods are resolved here by argument count and runtime type checks
/// tried in a fixed order. Any .NET exception inside a callback is caught and raised as a Lua error
/// instead of crossing the native boundary.
/// </summary>
public class EntityManageWrap
{
	/// <summary>
	/// The wrapper holds no state; every member is static, so this instance constructor is never
	/// needed for the binding to work.
	/// </summary>
	public EntityManageWrap()
	{
	}
	/// <summary>
	/// All RegFunction and RegVar calls must stay between BeginClass and EndClass, because they
	/// attach to the class table opened by BeginClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Registers EntityManage with System.Object as its Lua-side base type.
		L.BeginClass(typeof(EntityManage), typeof(object), null);
		L.RegFunction("IsControlPlayer", new LuaInterface.LuaCSFunction(IsControlPlayer));
		L.RegFunction("MakeEntityID", new LuaInterface.LuaCSFunction(MakeEntityID));
		L.RegFunction("CreateEntity", new LuaInterface.LuaCSFunction(CreateEntity));
		L.RegFunction("Destroy", new LuaInterface.LuaCSFunction(Destroy));
		L.RegFunction("GetEntity", new LuaInterface.LuaCSFunction(GetEntity));
		L.RegFunction("GetHero", new LuaInterface.LuaCSFunction(GetHero));
		L.RegFunction("AddHero", new LuaInterface.LuaCSFunction(AddHero));
		L.RegFunction("GetTeammates", new LuaInterface.LuaCSFunction(GetTeammates));
		L.RegFunction("AddEntity", new LuaInterface.LuaCSFunction(AddEntity));
		L.RegFunction("DelEntity", new LuaInterface.LuaCSFunction(DelEntity));
		L.RegFunction("SetActive", new LuaInterface.LuaCSFunction(SetActive));
		L.RegFunction("SetDefaultAnimSpeed", new LuaInterface.LuaCSFunction(SetDefaultAnimSpeed));
		L.RegFunction("OnLogicUpdate", new LuaInterface.LuaCSFunction(OnLogicUpdate));
		L.RegFunction("OnVisualUpdate", new LuaInterface.LuaCSFunction(OnVisualUpdate));
		L.RegFunction("ChangeCameraController", new LuaInterface.LuaCSFunction(ChangeCameraController));
		// Maps the Lua name New to the wrapper below, so Lua builds an instance with
		// EntityManage.New() and no arguments.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateEntityManage));
		// Installs the __tostring metamethod, so tostring() on a wrapped instance goes through
		// ToLua's generic conversion.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A null setter makes the name read-only from Lua, since assignments have no handler;
		// Player is the only property here that also gets a setter.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.RegVar("EntityList", new LuaInterface.LuaCSFunction(get_EntityList), null);
		L.RegVar("Heros", new LuaInterface.LuaCSFunction(get_Heros), null);
		L.RegVar("Player", new LuaInterface.LuaCSFunction(get_Player), new LuaInterface.LuaCSFunction(set_Player));
		L.RegVar("Buildings", new LuaInterface.LuaCSFunction(get_Buildings), null);
		L.RegVar("Bases", new LuaInterface.LuaCSFunction(get_Bases), null);
		L.RegVar("Soldiers", new LuaInterface.LuaCSFunction(get_Soldiers), null);
		L.RegVar("AllEntity", new LuaInterface.LuaCSFunction(get_AllEntity), null);
		L.EndClass();
	}
	/// <summary>
	/// The attribute marks the method so ahead-of-time compiled runtimes can hand it to native Lua
	/// as a function pointer; every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateEntityManage(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns how many values Lua passed; the constructor accepts exactly zero,
			// so a colon call such as EntityManage:New(), which passes the class as a first value
			// and gives a count of 1, falls to the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				EntityManage obj = new EntityManage();
				LuaInterface.ToLua.PushObject(L, obj);
				// The return value tells Lua how many results were pushed: here one, the new
				// wrapped object.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EntityManage.New");
			}
		}
		catch (System.Exception e)
		{
			// Turns the .NET exception into a Lua error so it does not unwind through native Lua
			// frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsControlPlayer(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly two values were passed: the
			// receiver and the unit.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua argument error if slot 1 does not hold an EntityManage.
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			GameUnit arg0 = (GameUnit)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameUnit));
			bool o = obj.IsControlPlayer(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MakeEntityID(System.IntPtr L)
	{
		try
		{
			// Only the receiver is expected; the int result is pushed as a Lua integer.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			int o = obj.MakeEntityID();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateEntity(System.IntPtr L)
	{
		try
		{
			// Both CreateEntity overloads take eight stack values, counting the receiver, so the
			// count alone cannot tell them apart; CheckTypes over slots 1 to 8 decides, and the
			// first branch is tried first.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 8 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(EntityManage), typeof(int), typeof(ViInt3), typeof(int), typeof(int), typeof(int), typeof(bool), typeof(ViCallback.Callback0))))
			{
				EntityManage obj = (EntityManage)LuaInterface.ToLua.ToObject(L, 1);
				// lua_tonumber yields a double, and the cast to int truncates toward zero, so 2.9
				// becomes 2 and -2.9 becomes -2.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				ViInt3 arg1 = (ViInt3)LuaInterface.ToLua.ToObject(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				int arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				// Lua truthiness applies: only nil and false read as false, so a 0 passed from Lua
				// reads as true.
				bool arg5 = LuaInterface.LuaDLL.lua_toboolean(L, 7);
				ViCallback.Callback0 arg6 = null;
				// The callback slot may hold either a ready-made ViCallback.Callback0 object or a
				// plain Lua function, and each needs a different conversion.
				LuaInterface.LuaTypes funcType8 = LuaInterface.LuaDLL.lua_type(L, 8);

				if (funcType8 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					// A value that is not a Lua function is taken as an existing delegate object.
					arg6 = (ViCallback.Callback0)LuaInterface.ToLua.ToObject(L, 8);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 8);
					// A Lua function is wrapped by DelegateFactory into a Callback0 delegate, so
					// C# can call back into Lua later; the as-cast yields null instead of throwing
					// if the factory returns another type.
					arg6 = DelegateFactory.CreateDelegate(typeof(ViCallback.Callback0), func) as ViCallback.Callback0;
				}

				EntityControllor o = obj.CreateEntity(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 8 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(EntityManage), typeof(int), typeof(ViSpace), typeof(ViInt3), typeof(int), typeof(EntityStruct), typeof(int), typeof(ViCallback.Callback0))))
			{
				EntityManage obj = (EntityManage)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				ViSpace arg1 = (ViSpace)LuaInterface.ToLua.ToObject(L, 3);
				ViInt3 arg2 = (ViInt3)LuaInterface.ToLua.ToObject(L, 4);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				EntityStruct arg4 = (EntityStruct)LuaInterface.ToLua.ToObject(L, 6);
				int arg5 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 7);
				ViCallback.Callback0 arg6 = null;
				LuaInterface.LuaTypes funcType8 = LuaInterface.LuaDLL.lua_type(L, 8);

				if (funcType8 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					arg6 = (ViCallback.Callback0)LuaInterface.ToLua.ToObject(L, 8);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 8);
					arg6 = DelegateFactory.CreateDelegate(typeof(ViCallback.Callback0), func) as ViCallback.Callback0;
				}

				EntityControllor o = obj.CreateEntity(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Reached when the count is not eight or neither type list matched; raises a Lua
				// error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: EntityManage.CreateEntity");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Destroy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			// Returns 0 because nothing is pushed back to Lua.
			obj.Destroy();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEntity(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two-value form: looks up by id and returns a GameUnit.
			if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(EntityManage), typeof(int))))
			{
				EntityManage obj = (EntityManage)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				GameUnit o = obj.GetEntity(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(EntityManage), typeof(int), typeof(LuaInterface.LuaOut<EntityControllor>))))
			{
				EntityManage obj = (EntityManage)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				EntityControllor arg1;
				bool o = obj.GetEntity(arg0, out arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				// The out value comes back as a second Lua return value after the boolean, not
				// through the placeholder argument, hence the return of 2.
				LuaInterface.ToLua.PushObject(L, arg1);
				return 2;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: EntityManage.GetEntity");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetHero(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same two forms as GetEntity: an id alone returns a GameUnit, and an id with a LuaOut
			// placeholder returns a boolean plus the controller.
			if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(EntityManage), typeof(int))))
			{
				EntityManage obj = (EntityManage)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				GameUnit o = obj.GetHero(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(EntityManage), typeof(int), typeof(LuaInterface.LuaOut<EntityControllor>))))
			{
				EntityManage obj = (EntityManage)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				EntityControllor arg1;
				bool o = obj.GetHero(arg0, out arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				LuaInterface.ToLua.PushObject(L, arg1);
				return 2;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: EntityManage.GetHero");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddHero(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			// luaL_checknumber raises a Lua error if slot 2 is not a number; the result is then
			// truncated to int.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The controller must already be an EntityControllor object; a Lua table or other
			// value fails the check.
			EntityControllor arg1 = (EntityControllor)LuaInterface.ToLua.CheckObject(L, 3, typeof(EntityControllor));
			obj.AddHero(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTeammates(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Both GetTeammates overloads take two values, so the type of slot 2 picks one: a
			// number selects the id overload.
			if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(EntityManage), typeof(int))))
			{
				EntityManage obj = (EntityManage)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Collections.Generic.List<EntityControllor> o = obj.GetTeammates(arg0);
				// The List is pushed as a wrapped C# object, not converted to a Lua table.
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(EntityManage), typeof(GameUnit))))
			{
				EntityManage obj = (EntityManage)LuaInterface.ToLua.ToObject(L, 1);
				GameUnit arg0 = (GameUnit)LuaInterface.ToLua.ToObject(L, 2);
				System.Collections.Generic.List<EntityControllor> o = obj.GetTeammates(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: EntityManage.GetTeammates");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			// Slot 2 must hold an EntityControllor, or CheckObject raises a Lua error before
			// AddEntity runs.
			EntityControllor arg0 = (EntityControllor)LuaInterface.ToLua.CheckObject(L, 2, typeof(EntityControllor));
			obj.AddEntity(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DelEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			// The id is read with luaL_checknumber, so a non-number raises a Lua error, and a
			// fractional value is truncated.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.DelEntity(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			// Slot 2 is checked as a boolean before SetActive is called.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActive(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDefaultAnimSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			// The Lua number is a double, and the cast to float narrows it, so very precise values
			// lose digits.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetDefaultAnimSpeed(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnLogicUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			// The number is truncated to int before it reaches OnLogicUpdate.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnLogicUpdate(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnVisualUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			// Same conversion as OnLogicUpdate: a checked number truncated to int.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnVisualUpdate(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeCameraController(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EntityManage obj = (EntityManage)LuaInterface.ToLua.CheckObject(L, 1, typeof(EntityManage));
			// The check is against the closed generic type ViProvider<ViInt3>, so the object must
			// be that exact provider type or derive from it.
			ViProvider<ViInt3> arg0 = (ViProvider<ViInt3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViProvider<ViInt3>));
			obj.ChangeCameraController(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			// The static property needs no receiver, so nothing is read from the stack.
			LuaInterface.ToLua.PushObject(L, EntityManage.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EntityList(System.IntPtr L)
	{
		// Declared outside the try so the catch can tell whether the receiver was nil.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 yields null, this cast still succeeds and reading EntityList below throws,
			// which the catch reports as an index-on-nil error.
			EntityManage obj = (EntityManage)o;
			ViRefList2<EntityControllor> ret = obj.EntityList;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// For a nil receiver the message copies Lua's own indexing wording; otherwise the .NET
			// exception message is passed through.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityList on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Heros(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same receiver pattern as EntityList: slot 1 is read without a type check, so a nil
			// receiver gives the Heros nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EntityManage obj = (EntityManage)o;
			System.Collections.Generic.Dictionary<int, EntityControllor> ret = obj.Heros;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Heros on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Player(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The Player getter has a matching setter, set_Player at the end of the class.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EntityManage obj = (EntityManage)o;
			EntityControllor ret = obj.Player;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Player on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Buildings(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Buildings is exposed as a List, while Heros, Soldiers and AllEntity are dictionaries
			// keyed by int.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EntityManage obj = (EntityManage)o;
			System.Collections.Generic.List<EntityControllor> ret = obj.Buildings;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Buildings on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Bases(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same unchecked receiver read; a nil receiver gives the Bases nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EntityManage obj = (EntityManage)o;
			System.Collections.Generic.List<EntityControllor> ret = obj.Bases;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Bases on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Soldiers(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Soldiers is read the same way and pushed as a wrapped dictionary.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EntityManage obj = (EntityManage)o;
			System.Collections.Generic.Dictionary<int, EntityControllor> ret = obj.Soldiers;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Soldiers on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AllEntity(System.IntPtr L)
	{
		object o = null;

		try
		{
			// AllEntity is read the same way; a nil receiver gives the AllEntity nil-index
			// message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EntityManage obj = (EntityManage)o;
			System.Collections.Generic.Dictionary<int, EntityControllor> ret = obj.AllEntity;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AllEntity on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Player(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is read unchecked, like in the getters, but the new value in slot 2 is
			// type-checked before the assignment.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EntityManage obj = (EntityManage)o;
			EntityControllor arg0 = (EntityControllor)LuaInterface.ToLua.CheckObject(L, 2, typeof(EntityControllor));
			obj.Player = arg0;
			// Returns 0 because a property assignment pushes no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// Reuses the getter's wording, so a nil receiver reports the same message whether
			// Player is read or written.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Player on a nil value" : e.Message);
		}
	}
}
