/// <summary>
/// Exposes ViObserverNode to Lua through the ToLua binding: Register declares the class and binds
/// each Lua-visible method, a constructor named New, string conversion and two properties to a
/// static callback here. Each callback reads its arguments from the Lua stack behind the pointer it
/// receives, calls the matching ViObserverNode member, pushes any result and returns how many
/// values it pushed. Overloaded members choose a branch by argument count and runtime type, raising
/// a Lua error when no branch fits. Any C# exception is caught and turned into a Lua error so it
/// never crosses back into native code.
/// </summary>
public class ViObserverNodeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ViObserverNode), typeof(object), null);
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("Alloc", new LuaInterface.LuaCSFunction(Alloc));
		L.RegFunction("DeAlloc", new LuaInterface.LuaCSFunction(DeAlloc));
		L.RegFunction("Destroy", new LuaInterface.LuaCSFunction(Destroy));
		L.RegFunction("IsViewed", new LuaInterface.LuaCSFunction(IsViewed));
		L.RegFunction("AttachToVanisherList", new LuaInterface.LuaCSFunction(AttachToVanisherList));
		L.RegFunction("DetachFromObserverList", new LuaInterface.LuaCSFunction(DetachFromObserverList));
		L.RegFunction("SetAsVanisher", new LuaInterface.LuaCSFunction(SetAsVanisher));
		L.RegFunction("AttachToObserverList", new LuaInterface.LuaCSFunction(AttachToObserverList));
		L.RegFunction("AttachToVisibleList", new LuaInterface.LuaCSFunction(AttachToVisibleList));
		// Lua builds instances through New, which dispatches to one of the two C# constructors.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateViObserverNode));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// _list is static, so its accessors take no instance from the stack, while Entity is per
		// instance and reads its object from slot 1.
		L.RegVar("_list", new LuaInterface.LuaCSFunction(get__list), new LuaInterface.LuaCSFunction(set__list));
		L.RegVar("Entity", new LuaInterface.LuaCSFunction(get_Entity), new LuaInterface.LuaCSFunction(set_Entity));
		L.EndClass();
	}
	
	/// <summary>
	/// On AOT platforms native code can only call back into static methods carrying this attribute,
	/// so every callback here is static and marked.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateViObserverNode(System.IntPtr L)
	{
		try
		{
			// The stack height equals the number of arguments Lua passed, which drives the
			// overload choice below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New() takes this branch, New(entity) the next one, and New(entity, x) or
			// New(nonEntity) falls through to the error.
			if (count == 0)
			{
				ViObserverNode obj = new ViObserverNode();
				// Returning 1 tells Lua that one value, the pushed wrapper, is the call's result.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(ViSpaceEntity)))
			{
				ViSpaceEntity arg0 = (ViSpaceEntity)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViSpaceEntity));
				ViObserverNode obj = new ViObserverNode(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViObserverNode.New");
		}
		catch(System.Exception e)
		{ 
			// Converts the C# exception into a Lua error so the script sees a normal error instead
			// of an unhandled managed exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			// Clear is static, so it must get exactly zero arguments; calling node:Clear() with
			// colon syntax passes the node and fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ViObserverNode.Clear();
			return 0;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Alloc(System.IntPtr L)
	{
		try
		{
			// Alloc is static and takes only the entity; the node it returns is pushed back to
			// Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ViSpaceEntity arg0 = (ViSpaceEntity)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViSpaceEntity));
			ViObserverNode o = ViObserverNode.Alloc(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DeAlloc(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The list overload is tested before the node overload; CheckTypes has already
			// confirmed the type, so the plain ToObject read and cast below cannot fail on type.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(ViRefList2<ViObserverNode>)))
			{
				ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)LuaInterface.ToLua.ToObject(L, 1);
				ViObserverNode.DeAlloc(arg0);
				return 0;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(ViObserverNode)))
			{
				ViObserverNode arg0 = (ViObserverNode)LuaInterface.ToLua.ToObject(L, 1);
				ViObserverNode.DeAlloc(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ViObserverNode.DeAlloc");
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ViObserverNode obj = (ViObserverNode)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViObserverNode));
			obj.Destroy();
			return 0;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsViewed(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One argument means only the receiver was passed and the parameterless IsViewed is
			// used; two arguments select the overload that checks against a given list.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(ViObserverNode)))
			{
				ViObserverNode obj = (ViObserverNode)LuaInterface.ToLua.ToObject(L, 1);
				bool o = obj.IsViewed();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(ViObserverNode), typeof(ViRefList2<ViObserverNode>)))
			{
				ViObserverNode obj = (ViObserverNode)LuaInterface.ToLua.ToObject(L, 1);
				ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)LuaInterface.ToLua.ToObject(L, 2);
				bool o = obj.IsViewed(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ViObserverNode.IsViewed");
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AttachToVanisherList(System.IntPtr L)
	{
		try
		{
			// The count of 2 includes the receiver in slot 1, so Lua must call
			// node:AttachToVanisherList(list) with colon syntax.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ViObserverNode obj = (ViObserverNode)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViObserverNode));
			ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViRefList2<ViObserverNode>));
			obj.AttachToVanisherList(arg0);
			return 0;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DetachFromObserverList(System.IntPtr L)
	{
		try
		{
			// Only the receiver is expected, so node:DetachFromObserverList() with colon syntax
			// passes this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ViObserverNode obj = (ViObserverNode)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViObserverNode));
			obj.DetachFromObserverList();
			return 0;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetAsVanisher(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ViObserverNode obj = (ViObserverNode)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViObserverNode));
			ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViRefList2<ViObserverNode>));
			obj.SetAsVanisher(arg0);
			return 0;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AttachToObserverList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ViObserverNode obj = (ViObserverNode)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViObserverNode));
			ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViRefList2<ViObserverNode>));
			obj.AttachToObserverList(arg0);
			return 0;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AttachToVisibleList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ViObserverNode obj = (ViObserverNode)LuaInterface.ToLua.CheckObject(L, 1, typeof(ViObserverNode));
			ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViRefList2<ViObserverNode>));
			obj.AttachToVisibleList(arg0);
			return 0;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__list(System.IntPtr L)
	{
		try
		{
			// Pushes whatever list object the static field currently holds, possibly null.
			LuaInterface.ToLua.PushObject(L, ViObserverNode._list);
			return 1;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Entity(System.IntPtr L)
	{
		// Declared outside the try so the catch block can tell a nil receiver apart from other
		// failures.
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If Lua indexed a nil value, o is null, the cast yields null and reading Entity
			// throws, which the catch below reports as an index error.
			ViObserverNode obj = (ViObserverNode)o;
			ViSpaceEntity ret = obj.Entity;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// For a nil receiver the generic exception text is replaced with the Lua-style
			// message; otherwise the exception's own message is kept.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Entity on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__list(System.IntPtr L)
	{
		try
		{
			// In a property assignment the new value sits in slot 2; CheckObject raises an error
			// if it is not a ViRefList2 of observer nodes.
			ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViRefList2<ViObserverNode>));
			ViObserverNode._list = arg0;
			return 0;
		}
		catch(System.Exception e)
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Entity(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			// The receiver is read without a type check, so a nil receiver leaves o null and fails
			// at the assignment below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ViObserverNode obj = (ViObserverNode)o;
			// The value is type-checked before any write, so a wrong type leaves Entity unchanged.
			ViSpaceEntity arg0 = (ViSpaceEntity)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViSpaceEntity));
			obj.Entity = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Entity on a nil value" : e.Message);
		}
	}
	
}
