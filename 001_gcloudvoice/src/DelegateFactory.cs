/*
 * Maps C# delegate types to factories that wrap a Lua function as a delegate of that exact type,
 * optionally paired with a Lua table, and removes such wrappers from multicast chains. The static
 * constructor fills the shared dictionary through Register. CreateDelegate looks up the requested
 * type and calls its factory, which builds a nested LuaDelegate subclass and binds its Call or
 * CallWithSelf method as the delegate. Those methods push the C# arguments onto the Lua stack, run
 * the function, and read back a bool or int where the delegate returns one. RemoveDelegate finds a
 * wrapper in an invocation list and schedules its Lua references for deferred disposal.
 */
using UnityEngine;
using System;
using LuaInterface;
using System.Collections.Generic;

public static class DelegateFactory
{	
    /// <summary>
    /// Signature every factory shares. flag false selects the plain wrapper and ignores self; flag
    /// true selects the wrapper that passes self as the first Lua argument. A null func yields a
    /// delegate that does nothing, returning false or 0 where the delegate type needs a result.
    /// </summary>
    public delegate Delegate DelegateValue(LuaFunction func, LuaTable self, bool flag); 
    /// <summary>
    /// Keyed by the exact delegate Type, so closed generics such as Action&lt;int&gt; and
    /// Predicate&lt;int&gt; are separate entries. A type absent here makes both CreateDelegate
    /// overloads throw. The field is public and mutable, so entries added elsewhere are lost
    /// whenever Register runs again.
    /// </summary>
    public static Dictionary<Type, DelegateValue> dict = new Dictionary<Type, DelegateValue>();
	
	/// <summary>
	/// Runs Register once, before the first access to any static member, so the table is filled
	/// before CreateDelegate reads it.
	/// </summary>
	static DelegateFactory()
	{		
		Register();
	}

	/// <summary>
	/// Fills dict with one factory per supported delegate type. It runs from the static constructor
	/// and can be called again to reset the table to exactly these entries.
	/// </summary>
	[NoToLua]
	public static void Register()
	{		
        // Dictionary.Add throws on a key that is already present, so without this Clear a second
        // call to Register would fail on the first entry.
        dict.Clear();        
        // Every key must be distinct. Each of the 20 entries pairs a delegate type with the
        // factory of matching signature, and the method-group assignment inside each factory only
        // compiles when the wrapper method fits that type.
        dict.Add(typeof(System.Action), System_Action);
        dict.Add(typeof(System.Predicate<System.Int32>), System_Predicate_int);
        dict.Add(typeof(System.Action<System.Int32>), System_Action_int);
        dict.Add(typeof(System.Comparison<System.Int32>), System_Comparison_int);
        dict.Add(typeof(EventCallback0.Delegate), EventCallback0_Delegate);
        dict.Add(typeof(Callback3<Boolean,Int32,DamageNode>.Delegate), Callback3_bool_int_DamageNode_Delegate);
        dict.Add(typeof(Callback0.Delegate), Callback0_Delegate);
        dict.Add(typeof(ViCallback.Callback0), ViCallback_Callback0);
        dict.Add(typeof(ExpressControllor.DeleOnHitCallback), ExpressControllor_DeleOnHitCallback);
        dict.Add(typeof(Int32PropertyEx.GetValueDelegate), Int32PropertyEx_GetValueDelegate);
        dict.Add(typeof(ViCallback<System.Int32,System.Int32>.Callback0), ViCallback_int_int_Callback0);
        dict.Add(typeof(ViTimeNode1.Callback), ViTimeNode1_Callback);
        dict.Add(typeof(LodTickNodeInterface.Callback), LodTickNodeInterface_Callback);
        dict.Add(typeof(ViPixelNavigator.DeleValue), ViPixelNavigator_DeleValue);
        dict.Add(typeof(TargetSelector.IsMatchCallback), TargetSelector_IsMatchCallback);
        dict.Add(typeof(TargetSelector.CheckCallback), TargetSelector_CheckCallback);
        dict.Add(typeof(TargetSelector.CheckCallback2), TargetSelector_CheckCallback2);
        dict.Add(typeof(ViCallback.Callback), ViCallback_Callback);
        dict.Add(typeof(ViDebuger.OnPrintStringCallback), ViDebuger_OnPrintStringCallback);
        dict.Add(typeof(ViFramEndCallback2<System.Int32,System.Int32>.Callback), ViFramEndCallback2_int_int_Callback);        
	}

    /// <summary>
    /// Wraps func without a self table. The factory gets a null self and flag false, so the Lua
    /// function sees only the delegate's own arguments. With no func a default delegate comes back:
    /// for example, CreateDelegate(typeof(System.Predicate&lt;int&gt;)) yields a predicate that
    /// returns false for any int.
    /// </summary>
    [NoToLua]
    public static Delegate CreateDelegate(Type t, LuaFunction func = null)
    {
        DelegateValue create;

        // An unregistered type ends here with a LuaException rather than a KeyNotFoundException
        // from the indexer.
        if (!dict.TryGetValue(t, out create))
        {            
            // LuaMisc.GetTypeName supplies the readable type name in the message.
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        return create(func, null, false);
    }

    /// <summary>
    /// Same lookup as above, but flag is true. The returned delegate pushes self ahead of the
    /// arguments, matching a Lua function declared with colon syntax such as T:f(x). The flag is
    /// set whatever self holds.
    /// </summary>
    [NoToLua]
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        DelegateValue create;

        if (!dict.TryGetValue(t, out create))
        {
			throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        return create(func, self, true);
    }

	/// <summary>
	/// Takes the first entry in obj's invocation list whose target is a LuaDelegate holding this
	/// exact LuaFunction, removes it, and schedules that function for disposal. Non-Lua entries and
	/// wrappers of other functions stay in the chain; if nothing matches, obj comes back unchanged.
	/// </summary>
	[NoToLua]
	public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
	{
		// The LuaState that owns func is fetched once here and used for the deferred dispose
		// below.
		LuaState l = func.GetLuaState();
		// Iterates a snapshot: obj is reassigned inside the loop, but ds keeps the original
		// entries, and the loop stops after one removal.
		Delegate[] ds = obj.GetInvocationList();

		for(int i = 0; i < ds.Length; i++)
		{
			// Entries built from plain C# methods or lambdas have a non-LuaDelegate Target and
			// give null here, so they are skipped.
			LuaDelegate ld = ds[i].Target as LuaDelegate;

			// Matches on the wrapper's func field, so an entry counts only when it holds the
			// function passed in, whichever wrapper instance it is.
			if (ld != null && ld.func == func)
			{								
				// Delegate.Remove returns a new delegate, or null when the removed entry was the
				// only one, which is why the result is stored back into obj.
				obj = Delegate.Remove(obj, ds[i]);
				// Disposal of the Lua function goes through the state's deferred queue rather than
				// happening here.
				l.DelayDispose(ld.func);
				// Only one wrapper is removed per call. If the same Lua function was added twice,
				// one entry remains and another call removes it.
				break;
			}
		}		

		// The possibly shortened chain is returned rather than changed in place, because delegates
		// are immutable; the caller's own reference still holds the old chain.
		return obj;
	}

	/// <summary>
	/// Removes dg from obj. When dg wraps a Lua function, the match is made on its LuaDelegate
	/// target rather than on dg itself, and both the func and the self of the matched entry are
	/// scheduled for disposal.
	/// </summary>
	[NoToLua]
	public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
	{
		var ld = dg.Target as LuaDelegate;

		// A plain C# delegate takes the ordinary Delegate.Remove path, which removes the last
		// matching occurrence in obj's list and disposes nothing.
		if (ld == null)
		{
			obj = Delegate.Remove(obj, dg);
			return obj;
		}

		// dg's own wrapper gives the LuaState, so the disposals below go to the state that owns
		// that function.
		var l = ld.func.GetLuaState();
		Delegate[] ds = obj.GetInvocationList();

		for (int i = 0; i < ds.Length; i++)
		{
            LuaDelegate dl = ds[i].Target as LuaDelegate;

            // dl != null skips non-Lua entries. The comparison uses == as defined for LuaDelegate
            // between the entry's target and dg's target.
            if (dl != null && dl == ld)
			{
				obj = Delegate.Remove(obj, ds[i]);                
				// Unlike the LuaFunction overload, this path also releases self, so a wrapper made
				// with a table gives up both of its references.
				l.DelayDispose(dl.func);
				l.DelayDispose(dl.self);
				// As in the overload above, one removal per call.
				break;
			}
		}		

		return obj;
	}

    /// <summary>
    /// Wrapper for System.Action. func and self come from the LuaDelegate base, and each factory
    /// call creates a new instance.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public System_Action_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        /// <summary>
        /// With no arguments and no result, the Lua function runs through func.Call directly rather
        /// than through the BeginPCall/PCall/EndPCall sequence the other wrappers use.
        /// </summary>
        public void Call()
        {            
            func.Call();            
        }
        
        /// <summary>
        /// Pushes self as the only argument, so a Lua function defined as T:f() receives the table
        /// as self.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);            
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// Factory for System.Action. A null func gives an empty delegate; otherwise flag false binds
    /// Call and flag true binds CallWithSelf on a new wrapper holding self.
    /// </summary>
    public static Delegate System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            
            // Invoking this does nothing, so the factory still returns a non-null delegate when
            // there is no Lua function.
            System.Action result = delegate()
            {
                
            };
            return result;
        }
        else if(!flag)
        {
            // Each call builds a new wrapper, so two delegates made from the same func have
            // different targets. RemoveDelegate(obj, func) still finds either, because it matches
            // on the func field.
            System.Action result = new System_Action_Event(func).Call;
            return result;
        }
        else
        {
            System.Action result = new System_Action_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for Predicate&lt;int&gt;; the Lua return value is read back as a bool.
    /// </summary>
    class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public System_Predicate_int_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public bool Call(System.Int32 param0)
        {            
            // BeginPCall opens the call, the arguments are pushed in parameter order, PCall runs
            // the function, and the result is read before EndPCall closes the call.
            func.BeginPCall();
            func.Push(param0);
            func.PCall();                    
            // The Lua function's return value is read here, between PCall and EndPCall.
            System.Boolean o = func.CheckBoolean();
             func.EndPCall();
            return o;            
        }
        
        public bool CallWithSelf(System.Int32 param0)
        {
            // Same sequence as Call with self pushed first, so the Lua side receives (self,
            // param0).
            func.BeginPCall();
            func.Push(self);            
            func.Push(param0);
            func.PCall();                        
            System.Boolean o = func.CheckBoolean();
            func.EndPCall();
            return o;
        }
    }
    /// <summary>
    /// A null func makes a predicate that returns false for every value.
    /// </summary>
    public static Delegate System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Predicate<System.Int32> result = delegate(System.Int32 param0)
            {
                return false;
            };
            return result;
        }
        else if(!flag)
        {
            System.Predicate<System.Int32> result = new System_Predicate_int_Event(func).Call;
            return result;
        }
        else
        {
            System.Predicate<System.Int32> result = new System_Predicate_int_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for Action&lt;int&gt;; nothing is read back after PCall.
    /// </summary>
    class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public System_Action_int_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(System.Int32 param0)
        {            
            func.BeginPCall();
            func.Push(param0);
            func.PCall();                    
            func.EndPCall();
        }
        
        /// <summary>
        /// On the Lua side the argument order is (self, param0).
        /// </summary>
        public void CallWithSelf(System.Int32 param0)
        {
            func.BeginPCall();
            func.Push(self);            
            func.Push(param0);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// A null func gives an Action&lt;int&gt; that ignores its argument.
    /// </summary>
    public static Delegate System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<System.Int32> result = delegate(System.Int32 param0)
            {
            };
            return result;
        }
        else if(!flag)
        {
            System.Action<System.Int32> result = new System_Action_int_Event(func).Call;
            return result;
        }
        else
        {
            System.Action<System.Int32> result = new System_Action_int_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for Comparison&lt;int&gt;. A caller reads only the sign of the result: negative,
    /// zero or positive.
    /// </summary>
    class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public System_Comparison_int_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public int Call(System.Int32 param0, System.Int32 param1)
        {            
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();                    
            // CheckNumber returns a double, and the cast truncates toward zero. A Lua result of
            // 2.7 becomes 2, and -0.5 becomes 0, which a Comparison treats as equal.
            System.Int32 o = (int)func.CheckNumber();
             func.EndPCall();
            return o;            
        }
        
        /// <summary>
        /// Lua receives (self, param0, param1), so the comparer can be a method on a Lua table.
        /// </summary>
        public int CallWithSelf(System.Int32 param0, System.Int32 param1)
        {
            func.BeginPCall();
            func.Push(self);            
            func.Push(param0);
            func.Push(param1);
            func.PCall();                        
            System.Int32 o = (int)func.CheckNumber();
            func.EndPCall();
            return o;
        }
    }
    /// <summary>
    /// The null-func comparer returns 0 for every pair, treating all values as equal.
    /// </summary>
    public static Delegate System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Comparison<System.Int32> result = delegate(System.Int32 param0, System.Int32 param1)
            {
                return 0;
            };
            return result;
        }
        else if(!flag)
        {
            System.Comparison<System.Int32> result = new System_Comparison_int_Event(func).Call;
            return result;
        }
        else
        {
            System.Comparison<System.Int32> result = new System_Comparison_int_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for EventCallback0.Delegate; the EventParam argument goes through PushObject rather
    /// than Push.
    /// </summary>
    class EventCallback0_Delegate_Event : LuaDelegate
    {
        public EventCallback0_Delegate_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public EventCallback0_Delegate_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(EventParam param0)
        {            
            func.BeginPCall();
            // In this file PushObject is used for class-typed arguments, while int, bool, uint and
            // string arguments use Push.
            func.PushObject(param0);
            func.PCall();                    
            func.EndPCall();
        }
        
        public void CallWithSelf(EventParam param0)
        {
            func.BeginPCall();
            func.Push(self);            
            func.PushObject(param0);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// A null func gives a handler that ignores the EventParam.
    /// </summary>
    public static Delegate EventCallback0_Delegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EventCallback0.Delegate result = delegate(EventParam param0)
            {
            };
            return result;
        }
        else if(!flag)
        {
            EventCallback0.Delegate result = new EventCallback0_Delegate_Event(func).Call;
            return result;
        }
        else
        {
            EventCallback0.Delegate result = new EventCallback0_Delegate_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for Callback3&lt;Boolean,Int32,DamageNode&gt;.Delegate, which takes three arguments.
    /// </summary>
    class Callback3_bool_int_DamageNode_Delegate_Event : LuaDelegate
    {
        public Callback3_bool_int_DamageNode_Delegate_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public Callback3_bool_int_DamageNode_Delegate_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(System.Boolean param0, System.Int32 param1, DamageNode param2)
        {            
            func.BeginPCall();
            // Pushed in declaration order, so the Lua function receives (bool, int, DamageNode).
            // The bool and int use Push and the DamageNode uses PushObject.
            func.Push(param0);
            func.Push(param1);
            func.PushObject(param2);
            func.PCall();                    
            func.EndPCall();
        }
        
        public void CallWithSelf(System.Boolean param0, System.Int32 param1, DamageNode param2)
        {
            func.BeginPCall();
            // With self, the Lua side gets four values: (self, bool, int, DamageNode).
            func.Push(self);            
            func.Push(param0);
            func.Push(param1);
            func.PushObject(param2);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// An empty handler when func is null; otherwise flag makes the same Call or CallWithSelf
    /// choice as the other factories.
    /// </summary>
    public static Delegate Callback3_bool_int_DamageNode_Delegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Callback3<Boolean,Int32,DamageNode>.Delegate result = delegate(System.Boolean param0, System.Int32 param1, DamageNode param2)
            {
            };
            return result;
        }
        else if(!flag)
        {
            Callback3<Boolean,Int32,DamageNode>.Delegate result = new Callback3_bool_int_DamageNode_Delegate_Event(func).Call;
            return result;
        }
        else
        {
            Callback3<Boolean,Int32,DamageNode>.Delegate result = new Callback3_bool_int_DamageNode_Delegate_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for Callback0.Delegate, shaped like the System.Action wrapper.
    /// </summary>
    class Callback0_Delegate_Event : LuaDelegate
    {
        public Callback0_Delegate_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public Callback0_Delegate_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call()
        {            
            // No arguments and no result, so func.Call runs the function directly.
            func.Call();            
        }
        
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);            
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// Chooses by func and flag exactly as System_Action does; only the returned delegate type
    /// differs.
    /// </summary>
    public static Delegate Callback0_Delegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Callback0.Delegate result = delegate()
            {
            };
            return result;
        }
        else if(!flag)
        {
            Callback0.Delegate result = new Callback0_Delegate_Event(func).Call;
            return result;
        }
        else
        {
            Callback0.Delegate result = new Callback0_Delegate_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for ViCallback.Callback0, which also takes no arguments.
    /// </summary>
    class ViCallback_Callback0_Event : LuaDelegate
    {
        public ViCallback_Callback0_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public ViCallback_Callback0_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call()
        {            
            func.Call();            
        }
        
        /// <summary>
        /// self is the only value pushed.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);            
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// Returns a ViCallback.Callback0, with the empty delegate when func is null.
    /// </summary>
    public static Delegate ViCallback_Callback0(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ViCallback.Callback0 result = delegate()
            {
            };
            return result;
        }
        else if(!flag)
        {
            ViCallback.Callback0 result = new ViCallback_Callback0_Event(func).Call;
            return result;
        }
        else
        {
            ViCallback.Callback0 result = new ViCallback_Callback0_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for ExpressControllor.DeleOnHitCallback, which passes a GameUnit and an
    /// ExpressControllor.
    /// </summary>
    class ExpressControllor_DeleOnHitCallback_Event : LuaDelegate
    {
        public ExpressControllor_DeleOnHitCallback_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public ExpressControllor_DeleOnHitCallback_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(GameUnit param0, ExpressControllor param1)
        {            
            func.BeginPCall();
            // Both objects are pushed with PushObject in declaration order: (GameUnit,
            // ExpressControllor).
            func.PushObject(param0);
            func.PushObject(param1);
            func.PCall();                    
            func.EndPCall();
        }
        
        public void CallWithSelf(GameUnit param0, ExpressControllor param1)
        {
            func.BeginPCall();
            func.Push(self);            
            func.PushObject(param0);
            func.PushObject(param1);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// A null func gives a handler that does nothing with either object.
    /// </summary>
    public static Delegate ExpressControllor_DeleOnHitCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ExpressControllor.DeleOnHitCallback result = delegate(GameUnit param0, ExpressControllor param1)
            {
            };
            return result;
        }
        else if(!flag)
        {
            ExpressControllor.DeleOnHitCallback result = new ExpressControllor_DeleOnHitCallback_Event(func).Call;
            return result;
        }
        else
        {
            ExpressControllor.DeleOnHitCallback result = new ExpressControllor_DeleOnHitCallback_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for Int32PropertyEx.GetValueDelegate, which takes no arguments but returns an int.
    /// </summary>
    class Int32PropertyEx_GetValueDelegate_Event : LuaDelegate
    {
        public Int32PropertyEx_GetValueDelegate_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public Int32PropertyEx_GetValueDelegate_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        /// <summary>
        /// Unlike the other zero-argument wrappers, this one needs a result. It therefore uses
        /// BeginPCall/PCall/EndPCall with nothing pushed, rather than func.Call.
        /// </summary>
        public int Call()
        {            
            func.BeginPCall();            
            func.PCall();                    
            // Truncated like the comparer: a Lua result of 9.9 gives 9, and -3.2 gives -3.
            System.Int32 o = (int)func.CheckNumber();
             func.EndPCall();
            return o;            
        }
        
        public int CallWithSelf()
        {
            func.BeginPCall();
            // self is pushed as the only argument before PCall.
            func.Push(self);                                    
            func.PCall();                        
            System.Int32 o = (int)func.CheckNumber();
            func.EndPCall();
            return o;
        }
    }
    /// <summary>
    /// A null func gives a getter that returns 0 on every call.
    /// </summary>
    public static Delegate Int32PropertyEx_GetValueDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Int32PropertyEx.GetValueDelegate result = delegate()
            {
                return 0;
            };
            return result;
        }
        else if(!flag)
        {
            Int32PropertyEx.GetValueDelegate result = new Int32PropertyEx_GetValueDelegate_Event(func).Call;
            return result;
        }
        else
        {
            Int32PropertyEx.GetValueDelegate result = new Int32PropertyEx_GetValueDelegate_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for ViCallback&lt;int,int&gt;.Callback0, which takes two ints and returns nothing.
    /// </summary>
    class ViCallback_int_int_Callback0_Event : LuaDelegate
    {
        public ViCallback_int_int_Callback0_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public ViCallback_int_int_Callback0_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(System.Int32 param0, System.Int32 param1)
        {            
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();                    
            func.EndPCall();
        }
        
        public void CallWithSelf(System.Int32 param0, System.Int32 param1)
        {
            func.BeginPCall();
            // Order on the Lua side: (self, param0, param1).
            func.Push(self);            
            func.Push(param0);
            func.Push(param1);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// An empty two-argument callback when func is null.
    /// </summary>
    public static Delegate ViCallback_int_int_Callback0(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ViCallback<System.Int32,System.Int32>.Callback0 result = delegate(System.Int32 param0, System.Int32 param1)
            {
            };
            return result;
        }
        else if(!flag)
        {
            ViCallback<System.Int32,System.Int32>.Callback0 result = new ViCallback_int_int_Callback0_Event(func).Call;
            return result;
        }
        else
        {
            ViCallback<System.Int32,System.Int32>.Callback0 result = new ViCallback_int_int_Callback0_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for ViTimeNode1.Callback; the ViTimeNodeInterface argument is pushed with
    /// PushObject.
    /// </summary>
    class ViTimeNode1_Callback_Event : LuaDelegate
    {
        public ViTimeNode1_Callback_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public ViTimeNode1_Callback_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(ViTimeNodeInterface param0)
        {            
            func.BeginPCall();
            func.PushObject(param0);
            func.PCall();                    
            func.EndPCall();
        }
        
        public void CallWithSelf(ViTimeNodeInterface param0)
        {
            func.BeginPCall();
            func.Push(self);            
            func.PushObject(param0);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// A null func gives a callback that ignores the node it is handed.
    /// </summary>
    public static Delegate ViTimeNode1_Callback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ViTimeNode1.Callback result = delegate(ViTimeNodeInterface param0)
            {
            };
            return result;
        }
        else if(!flag)
        {
            ViTimeNode1.Callback result = new ViTimeNode1_Callback_Event(func).Call;
            return result;
        }
        else
        {
            ViTimeNode1.Callback result = new ViTimeNode1_Callback_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for LodTickNodeInterface.Callback, which takes one int.
    /// </summary>
    class LodTickNodeInterface_Callback_Event : LuaDelegate
    {
        public LodTickNodeInterface_Callback_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public LodTickNodeInterface_Callback_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(System.Int32 param0)
        {            
            func.BeginPCall();
            func.Push(param0);
            func.PCall();                    
            func.EndPCall();
        }
        
        public void CallWithSelf(System.Int32 param0)
        {
            func.BeginPCall();
            func.Push(self);            
            func.Push(param0);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// The Lua calls match the Action&lt;int&gt; wrapper, but the result is typed as
    /// LodTickNodeInterface.Callback, so it needs its own wrapper and dictionary entry.
    /// </summary>
    public static Delegate LodTickNodeInterface_Callback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LodTickNodeInterface.Callback result = delegate(System.Int32 param0)
            {
            };
            return result;
        }
        else if(!flag)
        {
            LodTickNodeInterface.Callback result = new LodTickNodeInterface_Callback_Event(func).Call;
            return result;
        }
        else
        {
            LodTickNodeInterface.Callback result = new LodTickNodeInterface_Callback_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for ViPixelNavigator.DeleValue, which takes two ints and returns a bool.
    /// </summary>
    class ViPixelNavigator_DeleValue_Event : LuaDelegate
    {
        public ViPixelNavigator_DeleValue_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public ViPixelNavigator_DeleValue_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public bool Call(System.Int32 param0, System.Int32 param1)
        {            
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();                    
            // As in the other bool-returning wrappers, the bool is read before EndPCall.
            System.Boolean o = func.CheckBoolean();
             func.EndPCall();
            return o;            
        }
        
        public bool CallWithSelf(System.Int32 param0, System.Int32 param1)
        {
            func.BeginPCall();
            func.Push(self);            
            func.Push(param0);
            func.Push(param1);
            func.PCall();                        
            System.Boolean o = func.CheckBoolean();
            func.EndPCall();
            return o;
        }
    }
    /// <summary>
    /// A null func gives a delegate that returns false for every (param0, param1) pair.
    /// </summary>
    public static Delegate ViPixelNavigator_DeleValue(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ViPixelNavigator.DeleValue result = delegate(System.Int32 param0, System.Int32 param1)
            {
                return false;
            };
            return result;
        }
        else if(!flag)
        {
            ViPixelNavigator.DeleValue result = new ViPixelNavigator_DeleValue_Event(func).Call;
            return result;
        }
        else
        {
            ViPixelNavigator.DeleValue result = new ViPixelNavigator_DeleValue_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for TargetSelector.IsMatchCallback: one GameUnit in, a bool out.
    /// </summary>
    class TargetSelector_IsMatchCallback_Event : LuaDelegate
    {
        public TargetSelector_IsMatchCallback_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public TargetSelector_IsMatchCallback_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public bool Call(GameUnit param0)
        {            
            func.BeginPCall();
            func.PushObject(param0);
            func.PCall();                    
            System.Boolean o = func.CheckBoolean();
             func.EndPCall();
            return o;            
        }
        
        public bool CallWithSelf(GameUnit param0)
        {
            func.BeginPCall();
            func.Push(self);            
            func.PushObject(param0);
            func.PCall();                        
            System.Boolean o = func.CheckBoolean();
            func.EndPCall();
            return o;
        }
    }
    /// <summary>
    /// When func is null the delegate returns false for every GameUnit.
    /// </summary>
    public static Delegate TargetSelector_IsMatchCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            TargetSelector.IsMatchCallback result = delegate(GameUnit param0)
            {
                return false;
            };
            return result;
        }
        else if(!flag)
        {
            TargetSelector.IsMatchCallback result = new TargetSelector_IsMatchCallback_Event(func).Call;
            return result;
        }
        else
        {
            TargetSelector.IsMatchCallback result = new TargetSelector_IsMatchCallback_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for TargetSelector.CheckCallback, with two GameUnit arguments and a bool result.
    /// </summary>
    class TargetSelector_CheckCallback_Event : LuaDelegate
    {
        public TargetSelector_CheckCallback_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public TargetSelector_CheckCallback_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public bool Call(GameUnit param0, GameUnit param1)
        {            
            func.BeginPCall();
            func.PushObject(param0);
            func.PushObject(param1);
            func.PCall();                    
            System.Boolean o = func.CheckBoolean();
             func.EndPCall();
            return o;            
        }
        
        public bool CallWithSelf(GameUnit param0, GameUnit param1)
        {
            func.BeginPCall();
            func.Push(self);            
            // Lua receives (self, first unit, second unit), in that order.
            func.PushObject(param0);
            func.PushObject(param1);
            func.PCall();                        
            System.Boolean o = func.CheckBoolean();
            func.EndPCall();
            return o;
        }
    }
    /// <summary>
    /// A null func gives a check that returns false for every pair of units.
    /// </summary>
    public static Delegate TargetSelector_CheckCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            TargetSelector.CheckCallback result = delegate(GameUnit param0, GameUnit param1)
            {
                return false;
            };
            return result;
        }
        else if(!flag)
        {
            TargetSelector.CheckCallback result = new TargetSelector_CheckCallback_Event(func).Call;
            return result;
        }
        else
        {
            TargetSelector.CheckCallback result = new TargetSelector_CheckCallback_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for TargetSelector.CheckCallback2. Its Lua calls are the same as IsMatchCallback's,
    /// but the delegate type is distinct, so it has its own dictionary entry.
    /// </summary>
    class TargetSelector_CheckCallback2_Event : LuaDelegate
    {
        public TargetSelector_CheckCallback2_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public TargetSelector_CheckCallback2_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public bool Call(GameUnit param0)
        {            
            func.BeginPCall();
            func.PushObject(param0);
            func.PCall();                    
            System.Boolean o = func.CheckBoolean();
             func.EndPCall();
            return o;            
        }
        
        public bool CallWithSelf(GameUnit param0)
        {
            func.BeginPCall();
            func.Push(self);            
            func.PushObject(param0);
            func.PCall();                        
            System.Boolean o = func.CheckBoolean();
            func.EndPCall();
            return o;
        }
    }
    /// <summary>
    /// Returns false for every unit when func is null.
    /// </summary>
    public static Delegate TargetSelector_CheckCallback2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            TargetSelector.CheckCallback2 result = delegate(GameUnit param0)
            {
                return false;
            };
            return result;
        }
        else if(!flag)
        {
            TargetSelector.CheckCallback2 result = new TargetSelector_CheckCallback2_Event(func).Call;
            return result;
        }
        else
        {
            TargetSelector.CheckCallback2 result = new TargetSelector_CheckCallback2_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for ViCallback.Callback, whose UInt32 argument is pushed with Push.
    /// </summary>
    class ViCallback_Callback_Event : LuaDelegate
    {
        public ViCallback_Callback_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public ViCallback_Callback_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(UInt32 param0)
        {            
            func.BeginPCall();
            func.Push(param0);
            func.PCall();                    
            func.EndPCall();
        }
        
        public void CallWithSelf(UInt32 param0)
        {
            func.BeginPCall();
            func.Push(self);            
            func.Push(param0);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// A null func gives a callback that ignores its uint argument.
    /// </summary>
    public static Delegate ViCallback_Callback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ViCallback.Callback result = delegate(UInt32 param0)
            {
            };
            return result;
        }
        else if(!flag)
        {
            ViCallback.Callback result = new ViCallback_Callback_Event(func).Call;
            return result;
        }
        else
        {
            ViCallback.Callback result = new ViCallback_Callback_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for ViDebuger.OnPrintStringCallback; the string argument is pushed with Push.
    /// </summary>
    class ViDebuger_OnPrintStringCallback_Event : LuaDelegate
    {
        public ViDebuger_OnPrintStringCallback_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public ViDebuger_OnPrintStringCallback_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(System.String param0)
        {            
            func.BeginPCall();
            func.Push(param0);
            func.PCall();                    
            func.EndPCall();
        }
        
        public void CallWithSelf(System.String param0)
        {
            func.BeginPCall();
            func.Push(self);            
            func.Push(param0);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// A null func gives a print callback that discards the string.
    /// </summary>
    public static Delegate ViDebuger_OnPrintStringCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ViDebuger.OnPrintStringCallback result = delegate(System.String param0)
            {
            };
            return result;
        }
        else if(!flag)
        {
            ViDebuger.OnPrintStringCallback result = new ViDebuger_OnPrintStringCallback_Event(func).Call;
            return result;
        }
        else
        {
            ViDebuger.OnPrintStringCallback result = new ViDebuger_OnPrintStringCallback_Event(func, self).CallWithSelf;
            return result;
        }
    }
    /// <summary>
    /// Wrapper for ViFramEndCallback2&lt;int,int&gt;.Callback, which takes two ints and returns
    /// nothing.
    /// </summary>
    class ViFramEndCallback2_int_int_Callback_Event : LuaDelegate
    {
        public ViFramEndCallback2_int_int_Callback_Event(LuaFunction func)
            : base(func)
        {            
        }
        
        public ViFramEndCallback2_int_int_Callback_Event(LuaFunction func, LuaTable self)
            : base(func, self)
        {            
        }
        
        public void Call(System.Int32 param0, System.Int32 param1)
        {            
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();                    
            func.EndPCall();
        }
        
        public void CallWithSelf(System.Int32 param0, System.Int32 param1)
        {
            func.BeginPCall();
            // Lua sees (self, param0, param1).
            func.Push(self);            
            func.Push(param0);
            func.Push(param1);
            func.PCall();            
            func.EndPCall();
        }
    }
    /// <summary>
    /// The last factory in the table. An empty callback stands in when func is null; otherwise flag
    /// picks Call or CallWithSelf.
    /// </summary>
    public static Delegate ViFramEndCallback2_int_int_Callback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ViFramEndCallback2<System.Int32,System.Int32>.Callback result = delegate(System.Int32 param0, System.Int32 param1)
            {
            };
            return result;
        }
        else if(!flag)
        {
            ViFramEndCallback2<System.Int32,System.Int32>.Callback result = new ViFramEndCallback2_int_int_Callback_Event(func).Call;
            return result;
        }
        else
        {
            ViFramEndCallback2<System.Int32,System.Int32>.Callback result = new ViFramEndCallback2_int_int_Callback_Event(func, self).CallWithSelf;
            return result;
        }
    }

}
