/// <summary>
/// Wraps a delegate together with fixed argument values so that it can be run later through a
/// parameterless Exec, and builds deferred and event-fed variants on that idea. Callback2 to
/// Callback8 store their bound values and call the delegate with them whenever Exec runs, if it is
/// not null. AsyncCallbackEx and AsyncEventCallbackEx hold a wrapped callback plus a node from
/// ViRefNodeMaker; Update detaches that node and then runs the wrapped callback. The EventCallback
/// family adds an EventParam, handed in through Param before Exec and passed as the delegate's
/// first argument; Destroy clears it. AsyncEventCallbackEx chains these: Param forwards to the
/// inner callback, Exec attaches the node to UpdatableObjects, and a later Update runs the inner
/// callback.
/// </summary>
public class Callback2<Param1, Param2> : Callback
{
    /// <summary>
    /// The delegate receives only the two values bound at construction; Exec supplies no arguments
    /// of its own.
    /// </summary>
    public delegate void Delegate(Param1 param1, Param2 param2);
    /// <summary>
    /// May hold null, in which case Exec does nothing.
    /// </summary>
    private Delegate _updateDelegate;
    /// <summary>
    /// Value-type arguments are copied at construction; reference-type arguments keep pointing at
    /// the same object, so changes made to that object before Exec are seen by the delegate.
    /// </summary>
    Param1 _param1;
    Param2 _param2;
    /// <summary>
    /// No null check is made on dele here; a null delegate is accepted and only turns Exec into a
    /// no-op.
    /// </summary>
    public Callback2(Delegate dele, Param1 param1, Param2 param2)
    {
        _param1 = param1;
        _param2 = param2;

        _updateDelegate = dele;

    }

    /// <summary>
    /// Exec can run any number of times and reuses the same stored values each time, because
    /// nothing is cleared. For example, with values 3 and "a", two calls invoke the delegate with
    /// (3, "a") twice.
    /// </summary>
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param1, _param2);
        }
    }
}

/// <summary>
/// Same pattern as Callback2, binding three values.
/// </summary>
public class Callback3<Param1, Param2, Param3> : Callback
{
    public delegate void Delegate(Param1 param1, Param2 param2, Param3 param3);
    /// <summary>
    /// This field is public, so outside code can replace the delegate or set it to null after
    /// construction, which makes Exec a no-op.
    /// </summary>
    public Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    public Callback3(Delegate dele, Param1 param1, Param2 param2, Param3 param3)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;

        _updateDelegate = dele;

    }

    /// <summary>
    /// Invokes the delegate with the three stored values in declaration order, or does nothing if
    /// it is null.
    /// </summary>
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param1, _param2, _param3);
        }
    }
}

/// <summary>
/// Same pattern, binding four values.
/// </summary>
public class Callback4<Param1, Param2, Param3, Param4> : Callback
{
    public delegate void Delegate(Param1 param1, Param2 param2, Param3 param3, Param4 param4);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    public Callback4(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;

        _updateDelegate = dele;

    }

    /// <summary>
    /// Passes the four stored values unchanged on every call; nothing is reset afterwards.
    /// </summary>
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param1, _param2, _param3, _param4);
        }
    }
}

/// <summary>
/// Same pattern, binding five values.
/// </summary>
public class Callback5<Param1, Param2, Param3, Param4, Param5> : Callback
{
    public delegate void Delegate(Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    Param5 _param5;
    public Callback5(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;
        _param5 = param5;

        _updateDelegate = dele;

    }

    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param1, _param2, _param3, _param4, _param5);
        }
    }
}

/// <summary>
/// Same pattern, binding six values.
/// </summary>
public class Callback6<Param1, Param2, Param3, Param4, Param5, Param6> : Callback
{
    public delegate void Delegate(Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    Param5 _param5;
    Param6 _param6;
    public Callback6(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;
        _param5 = param5;
        _param6 = param6;

        _updateDelegate = dele;

    }

    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param1, _param2, _param3, _param4, _param5, _param6);
        }
    }
}

/// <summary>
/// Same pattern, binding seven values.
/// </summary>
public class Callback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7> : Callback
{
    public delegate void Delegate(Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    Param5 _param5;
    Param6 _param6;
    Param7 _param7;
    public Callback7(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;
        _param5 = param5;
        _param6 = param6;
        _param7 = param7;

        _updateDelegate = dele;

    }

    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param1, _param2, _param3, _param4, _param5, _param6, _param7);
        }
    }
}
/// <summary>
/// Same pattern, binding eight values, the largest arity these classes provide. None of Callback2
/// to Callback8 has a Destroy, so their stored values stay referenced for as long as the callback
/// object itself is.
/// </summary>
public class Callback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8> : Callback
{
    public delegate void Delegate(Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7, Param8 param8);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    Param5 _param5;
    Param6 _param6;
    Param7 _param7;
    Param8 _param8;
    public Callback8(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7, Param8 param8)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;
        _param5 = param5;
        _param6 = param6;
        _param7 = param7;
        _param8 = param8;

        _updateDelegate = dele;

    }

    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param1, _param2, _param3, _param4, _param5, _param6, _param7, _param8);
        }
    }
}


/// <summary>
/// Base for deferred callbacks: it owns a node that ties this object into an update list and a
/// wrapped callback that runs when Update is called. Subclasses only choose which callback to wrap.
/// </summary>
public abstract class AsyncCallbackEx : ViDeletableInterface, UpdatableInterface, CallbackInterface
{
    /// <summary>
    /// Allocated in the constructor with this object as its payload; Detach and Update both act on
    /// it.
    /// </summary>
    protected ViRefNode2<AsyncCallbackEx> _asyncNode;
    /// <summary>
    /// Null until a subclass constructor assigns it, so Update must only run on a fully constructed
    /// subclass instance.
    /// </summary>
    protected CallbackInterface _callback;
    public AsyncCallbackEx()
    {
        // Runs before any subclass constructor body, so the node exists even while _callback is
        // still null.
        _asyncNode = ViRefNodeMaker<AsyncCallbackEx>.Alloc(this);
    }

    /// <summary>
    /// Empty here, so calling Exec on this class neither attaches the node nor runs the wrapped
    /// callback; the callback only runs through Update.
    /// </summary>
    public virtual void Exec()
    {
    }
    /// <summary>
    /// Empty here; neither the node nor the wrapped callback is released by this method.
    /// </summary>
    public virtual void Destroy()
    {
    }

    /// <summary>
    /// Removes the node from whatever list it is attached to, which keeps a pending Update from
    /// reaching this object.
    /// </summary>
    public void Detach()
    {
        _asyncNode.Detach();
    }

    /// <summary>
    /// The node is detached first so that one attachment leads to one run; the wrapped callback
    /// then executes with its bound values. The deltaTime argument is ignored.
    /// </summary>
    public virtual void Update(float deltaTime)
    {
        _asyncNode.Detach();
        _callback.Exec();
    }

    /// <summary>
    /// Factory overloads are chosen by the number of bound values, from none up to eight. Each
    /// overload returns the matching AsyncCallbackN, whose constructor builds the wrapped
    /// CallbackN.
    /// </summary>
    public static AsyncCallback0 Make(Callback0.Delegate dele)
    {
        return new AsyncCallback0(dele);
    }
    public static AsyncCallback1<Param1> Make<Param1>(Callback1<Param1>.Delegate dele, Param1 param1)
    {
        return new AsyncCallback1<Param1>(dele, param1);
    }
    /// <summary>
    /// With a delegate variable of type Callback2&lt;int, string&gt;.Delegate and the values 1 and
    /// "x", this returns an AsyncCallback2&lt;int, string&gt; whose Update calls the delegate with
    /// (1, "x").
    /// </summary>
    public static AsyncCallback2<Param1, Param2> Make<Param1, Param2>(Callback2<Param1, Param2>.Delegate dele, Param1 param1, Param2 param2)
    {
        return new AsyncCallback2<Param1, Param2>(dele, param1, param2);
    }
    public static AsyncCallback3<Param1, Param2, Param3> Make<Param1, Param2, Param3>(Callback3<Param1, Param2, Param3>.Delegate dele, Param1 param1, Param2 param2, Param3 param3)
    {
        return new AsyncCallback3<Param1, Param2, Param3>(dele, param1, param2, param3);
    }
    public static AsyncCallback4<Param1, Param2, Param3, Param4> Make<Param1, Param2, Param3, Param4>(Callback4<Param1, Param2, Param3, Param4>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4)
    {
        return new AsyncCallback4<Param1, Param2, Param3, Param4>(dele, param1, param2, param3, param4);
    }
    public static AsyncCallback5<Param1, Param2, Param3, Param4, Param5> Make<Param1, Param2, Param3, Param4, Param5>(Callback5<Param1, Param2, Param3, Param4, Param5>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5)
    {
        return new AsyncCallback5<Param1, Param2, Param3, Param4, Param5>(dele, param1, param2, param3, param4, param5);
    }

    /// <summary>
    /// Same as the smaller overloads; the type arguments are inferred from the delegate type and
    /// the bound values.
    /// </summary>
    public static AsyncCallback6<Param1, Param2, Param3, Param4, Param5, Param6> Make<Param1, Param2, Param3, Param4, Param5, Param6>(Callback6<Param1, Param2, Param3, Param4, Param5, Param6>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6)
    {
        return new AsyncCallback6<Param1, Param2, Param3, Param4, Param5, Param6>(dele, param1, param2, param3, param4, param5, param6);
    }

    public static AsyncCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7> Make<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(Callback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7)
    {
        return new AsyncCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(dele, param1, param2, param3, param4, param5, param6, param7);
    }

    /// <summary>
    /// The largest overload, with eight bound values, matching Callback8.
    /// </summary>
    public static AsyncCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8> Make<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>(Callback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7, Param8 param8)
    {
        return new AsyncCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>(dele, param1, param2, param3, param4, param5, param6, param7, param8);
    }
}

/// <summary>
/// Deferred callback with no bound values; it wraps a Callback0 built from the delegate.
/// </summary>
public class AsyncCallback0 : AsyncCallbackEx
{
    public AsyncCallback0(Callback0.Delegate dele)
    {
        // The base constructor has already allocated the node, so after this line both fields are
        // set and Update can run.
        _callback = new Callback0(dele);
    }
}
/// <summary>
/// Deferred callback with one bound value, wrapped in a Callback1.
/// </summary>
public class AsyncCallback1<Param1> : AsyncCallbackEx
{
    public AsyncCallback1(Callback1<Param1>.Delegate dele, Param1 param1)
    {
        _callback = new Callback1<Param1>(dele, param1);
    }
}

/// <summary>
/// Each AsyncCallbackN only fills _callback with the CallbackN of the same arity; scheduling and
/// running are inherited.
/// </summary>
public class AsyncCallback2<Param1, Param2> : AsyncCallbackEx
{
    public AsyncCallback2(Callback2<Param1, Param2>.Delegate dele, Param1 param1, Param2 param2)
    {
        _callback = new Callback2<Param1, Param2>(dele, param1, param2);
    }
}

public class AsyncCallback3<Param1, Param2, Param3> : AsyncCallbackEx
{
    public AsyncCallback3(Callback3<Param1, Param2, Param3>.Delegate dele, Param1 param1, Param2 param2, Param3 param3)
    {
        _callback = new Callback3<Param1, Param2, Param3>(dele, param1, param2, param3);
    }
}

public class AsyncCallback4<Param1, Param2, Param3, Param4> : AsyncCallbackEx
{
    public AsyncCallback4(Callback4<Param1, Param2, Param3, Param4>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4)
    {
        _callback = new Callback4<Param1, Param2, Param3, Param4>(dele, param1, param2, param3, param4);
    }
}

public class AsyncCallback5<Param1, Param2, Param3, Param4, Param5> : AsyncCallbackEx
{
    public AsyncCallback5(Callback5<Param1, Param2, Param3, Param4, Param5>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5)
    {
        _callback = new Callback5<Param1, Param2, Param3, Param4, Param5>(dele, param1, param2, param3, param4, param5);
    }
}

public class AsyncCallback6<Param1, Param2, Param3, Param4, Param5, Param6> : AsyncCallbackEx
{
    public AsyncCallback6(Callback6<Param1, Param2, Param3, Param4, Param5, Param6>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6)
    {
        _callback = new Callback6<Param1, Param2, Param3, Param4, Param5, Param6>(dele, param1, param2, param3, param4, param5, param6);
    }
}

public class AsyncCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7> : AsyncCallbackEx
{
    public AsyncCallback7(Callback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7)
    {
        _callback = new Callback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(dele, param1, param2, param3, param4, param5, param6, param7);
    }
}

/// <summary>
/// Eight-value deferred callback, wrapping a Callback8.
/// </summary>
public class AsyncCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8> : AsyncCallbackEx
{
    public AsyncCallback8(Callback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7, Param8 param8)
    {
        _callback = new Callback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>(dele, param1, param2, param3, param4, param5, param6, param7, param8);
    }
}

/// <summary>
/// Base for callbacks that receive an EventParam at run time in addition to values bound at
/// construction. Callers are expected to pass the parameter through Param and then call Exec;
/// subclasses forward _param as the first delegate argument.
/// </summary>
public class EventCallback : ViDeletableInterface, CallbackInterface, EventCallbackInterface
{
    /// <summary>
    /// Starts as null, so an Exec without a prior Param call hands null to the delegate.
    /// </summary>
    protected EventParam _param = null;

    public EventCallback()
    {
    }

    /// <summary>
    /// Empty in this base class; only the numbered subclasses invoke a delegate.
    /// </summary>
    public virtual void Exec()
    {

    }
    /// <summary>
    /// Drops the reference to the last event parameter. Subclasses call this first and then clear
    /// their own fields.
    /// </summary>
    public virtual void Destroy()
    {
        _param = null;
    }
    /// <summary>
    /// Does nothing, because this class holds no list node to detach.
    /// </summary>
    public void Detach()
    {
        return;
    }

    /// <summary>
    /// Overwrites any earlier value, so when Param is called twice before Exec, only the second
    /// parameter reaches the delegate.
    /// </summary>
    public virtual void Param(EventParam param)
    {
        _param = param;
    }

    /// <summary>
    /// Factory overloads, chosen by the number of bound values, each returning the matching
    /// EventCallbackN.
    /// </summary>
    public static EventCallback0 Make(EventCallback0.Delegate dele)
    {
        return new EventCallback0(dele);
    }
    public static EventCallback1<Param1> Make<Param1>(EventCallback1<Param1>.Delegate dele, Param1 param1)
    {
        return new EventCallback1<Param1>(dele, param1);
    }
    public static EventCallback2<Param1, Param2> Make<Param1, Param2>(EventCallback2<Param1, Param2>.Delegate dele, Param1 param1, Param2 param2)
    {
        return new EventCallback2<Param1, Param2>(dele, param1, param2);
    }
    public static EventCallback3<Param1, Param2, Param3> Make<Param1, Param2, Param3>(EventCallback3<Param1, Param2, Param3>.Delegate dele, Param1 param1, Param2 param2, Param3 param3)
    {
        return new EventCallback3<Param1, Param2, Param3>(dele, param1, param2, param3);
    }
    public static EventCallback4<Param1, Param2, Param3, Param4> Make<Param1, Param2, Param3, Param4>(EventCallback4<Param1, Param2, Param3, Param4>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4)
    {
        return new EventCallback4<Param1, Param2, Param3, Param4>(dele, param1, param2, param3, param4);
    }
    public static EventCallback5<Param1, Param2, Param3, Param4, Param5> Make<Param1, Param2, Param3, Param4, Param5>(EventCallback5<Param1, Param2, Param3, Param4, Param5>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5)
    {
        return new EventCallback5<Param1, Param2, Param3, Param4, Param5>(dele, param1, param2, param3, param4, param5);
    }

    public static EventCallback6<Param1, Param2, Param3, Param4, Param5, Param6> Make<Param1, Param2, Param3, Param4, Param5, Param6>(EventCallback6<Param1, Param2, Param3, Param4, Param5, Param6>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6)
    {
        return new EventCallback6<Param1, Param2, Param3, Param4, Param5, Param6>(dele, param1, param2, param3, param4, param5, param6);
    }

    public static EventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7> Make<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(EventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7)
    {
        return new EventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(dele, param1, param2, param3, param4, param5, param6, param7);
    }

    public static EventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8> Make<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>(EventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7, Param8 param8)
    {
        return new EventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>(dele, param1, param2, param3, param4, param5, param6, param7, param8);
    }
}

/// <summary>
/// Event callback with no bound values; the delegate receives only the EventParam.
/// </summary>
public class EventCallback0 : EventCallback
{
    public delegate void Delegate(EventParam param);
    private Delegate _updateDelegate;
    public EventCallback0(Delegate dele)
    {
        _updateDelegate = dele;
    }

    /// <summary>
    /// After Destroy the delegate is null, so any later Exec returns without calling anything.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        _updateDelegate = null;
    }
    /// <summary>
    /// Passes whatever Param last stored, which may be null.
    /// </summary>
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param);
        }
    }
}
/// <summary>
/// Event callback with one bound value, passed after the EventParam.
/// </summary>
public class EventCallback1<Param1> : EventCallback
{
    public delegate void Delegate(EventParam param, Param1 param1);
    private Delegate _updateDelegate;
    Param1 _param1;
    public EventCallback1(Delegate dele, Param1 param1)
    {
        _param1 = param1;

        _updateDelegate = dele;

    }

    /// <summary>
    /// Resets the bound value to its type's default (null for reference types, zero for numbers) so
    /// that the destroyed callback no longer keeps it referenced.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        _param1 = default(Param1);
        _updateDelegate = null;
    }

    /// <summary>
    /// The event parameter always comes first, followed by the bound value.
    /// </summary>
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param, _param1);
        }
    }
}
/// <summary>
/// Same pattern with two bound values.
/// </summary>
public class EventCallback2<Param1, Param2> : EventCallback
{
    public delegate void Delegate(EventParam param, Param1 param1, Param2 param2);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    public EventCallback2(Delegate dele, Param1 param1, Param2 param2)
    {
        _param1 = param1;
        _param2 = param2;

        _updateDelegate = dele;

    }

    /// <summary>
    /// Clears the base parameter first, then both bound values, then the delegate; once the
    /// delegate is null, Exec does nothing.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        _param1 = default(Param1);
        _param2 = default(Param2);

        _updateDelegate = null;
    }
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param, _param1, _param2);
        }
    }
}

/// <summary>
/// Same pattern with three bound values.
/// </summary>
public class EventCallback3<Param1, Param2, Param3> : EventCallback
{
    public delegate void Delegate(EventParam param, Param1 param1, Param2 param2, Param3 param3);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;

    public EventCallback3(Delegate dele, Param1 param1, Param2 param2, Param3 param3)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;

        _updateDelegate = dele;

    }

    public override void Destroy()
    {
        base.Destroy();
        _param1 = default(Param1);
        _param2 = default(Param2);
        _param3 = default(Param3);

        _updateDelegate = null;
    }
    /// <summary>
    /// Calls the delegate with the current event parameter followed by the three stored values.
    /// </summary>
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param, _param1, _param2, _param3);
        }
    }
}
/// <summary>
/// Same pattern with four bound values.
/// </summary>
public class EventCallback4<Param1, Param2, Param3, Param4> : EventCallback
{
    public delegate void Delegate(EventParam param, Param1 param1, Param2 param2, Param3 param3, Param4 param4);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    public EventCallback4(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;

        _updateDelegate = dele;

    }

    public override void Destroy()
    {
        base.Destroy();
        _param1 = default(Param1);
        _param2 = default(Param2);
        _param3 = default(Param3);
        _param4 = default(Param4);

        _updateDelegate = null;
    }
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param, _param1, _param2, _param3, _param4);
        }
    }
}

/// <summary>
/// Same pattern with five bound values.
/// </summary>
public class EventCallback5<Param1, Param2, Param3, Param4, Param5> : EventCallback
{
    public delegate void Delegate(EventParam param, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    Param5 _param5;
    public EventCallback5(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;
        _param5 = param5;

        _updateDelegate = dele;

    }

    public override void Destroy()
    {
        base.Destroy();
        _param1 = default(Param1);
        _param2 = default(Param2);
        _param3 = default(Param3);
        _param4 = default(Param4);
        _param5 = default(Param5);

        _updateDelegate = null;
    }
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param, _param1, _param2, _param3, _param4, _param5);
        }
    }
}

/// <summary>
/// Same pattern with six bound values.
/// </summary>
public class EventCallback6<Param1, Param2, Param3, Param4, Param5, Param6> : EventCallback
{
    public delegate void Delegate(EventParam param, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    Param5 _param5;
    Param6 _param6;
    public EventCallback6(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;
        _param5 = param5;
        _param6 = param6;

        _updateDelegate = dele;

    }

    public override void Destroy()
    {
        base.Destroy();
        _param1 = default(Param1);
        _param2 = default(Param2);
        _param3 = default(Param3);
        _param4 = default(Param4);
        _param5 = default(Param5);
        _param6 = default(Param6);

        _updateDelegate = null;
    }
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param, _param1, _param2, _param3, _param4, _param5, _param6);
        }
    }
}

/// <summary>
/// Same pattern with seven bound values.
/// </summary>
public class EventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7> : EventCallback
{
    public delegate void Delegate(EventParam param, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    Param5 _param5;
    Param6 _param6;
    Param7 _param7;
    public EventCallback7(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;
        _param5 = param5;
        _param6 = param6;
        _param7 = param7;

        _updateDelegate = dele;

    }

    public override void Destroy()
    {
        base.Destroy();
        _param1 = default(Param1);
        _param2 = default(Param2);
        _param3 = default(Param3);
        _param4 = default(Param4);
        _param5 = default(Param5);
        _param6 = default(Param6);
        _param7 = default(Param7);

        _updateDelegate = null;
    }
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param, _param1, _param2, _param3, _param4, _param5, _param6, _param7);
        }
    }
}

/// <summary>
/// Same pattern with eight bound values, the largest arity offered.
/// </summary>
public class EventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8> : EventCallback
{
    public delegate void Delegate(EventParam param, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7, Param8 param8);
    private Delegate _updateDelegate;
    Param1 _param1;
    Param2 _param2;
    Param3 _param3;
    Param4 _param4;
    Param5 _param5;
    Param6 _param6;
    Param7 _param7;
    Param8 _param8;
    public EventCallback8(Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7, Param8 param8)
    {
        _param1 = param1;
        _param2 = param2;
        _param3 = param3;
        _param4 = param4;
        _param5 = param5;
        _param6 = param6;
        _param7 = param7;
        _param8 = param8;

        _updateDelegate = dele;

    }

    /// <summary>
    /// Every field is reset, so a destroyed instance keeps none of the objects it was given.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        _param1 = default(Param1);
        _param2 = default(Param2);
        _param3 = default(Param3);
        _param4 = default(Param4);
        _param5 = default(Param5);
        _param6 = default(Param6);
        _param7 = default(Param7);
        _param8 = default(Param8);

        _updateDelegate = null;
    }
    /// <summary>
    /// Runs only while the delegate is set; after Destroy this is a no-op.
    /// </summary>
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param, _param1, _param2, _param3, _param4, _param5, _param6, _param7, _param8);
        }
    }
}


/// <summary>
/// Deferred event callback: it stores an event parameter in the inner EventCallback, schedules
/// itself on Exec, and runs the inner callback on the next Update. A typical order is Param, then
/// Exec, then Update from the update loop.
/// </summary>
public class AsyncEventCallbackEx : ViDeletableInterface, UpdatableInterface, CallbackInterface, EventCallbackInterface
{
    /// <summary>
    /// Allocated in the constructor with this object as payload; Exec attaches it to
    /// UpdatableObjects and Update detaches it.
    /// </summary>
    protected ViRefNode2<AsyncEventCallbackEx> _asyncNode;
    /// <summary>
    /// Set only by subclass constructors; Param, Update and Destroy all go through it.
    /// </summary>
    protected EventCallback _callback;
    public AsyncEventCallbackEx()
    {
        _asyncNode = ViRefNodeMaker<AsyncEventCallbackEx>.Alloc(this);
    }

    /// <summary>
    /// The parameter is stored in the inner callback right away. Because it is read only when
    /// Update runs, a second Param call between Exec and Update replaces the value the delegate
    /// will see.
    /// </summary>
    public virtual void Param(EventParam param)
    {
        _callback.Param(param);
    }

    /// <summary>
    /// Does not run the delegate; it attaches the node so that a later Update of UpdatableObjects
    /// reaches this object.
    /// </summary>
    public virtual void Exec()
    {
        UpdatableObjects<AsyncEventCallbackEx>.Attach(_asyncNode);
    }
    /// <summary>
    /// Destroys the inner callback first, which clears its parameter, bound values and delegate,
    /// and then gives the node back to ViRefNodeMaker.
    /// </summary>
    public void Destroy()
    {
        ViDeleter.Destroy(_callback);
        // The node is passed by ref, so DeAlloc can change this field.
        ViRefNodeMaker<AsyncEventCallbackEx>.DeAlloc(ref _asyncNode);
    }

    /// <summary>
    /// Removes the node from the update list, so a pending Update will not run this callback.
    /// </summary>
    public void Detach()
    {
        _asyncNode.Detach();
    }

    /// <summary>
    /// Detaches before running, so each Exec produces a single run; the inner callback then calls
    /// its delegate with the stored event parameter and bound values. The deltaTime argument is
    /// ignored.
    /// </summary>
    public virtual void Update(float deltaTime)
    {
        _asyncNode.Detach();
        _callback.Exec();
    }

    /// <summary>
    /// Factory overloads chosen by the number of bound values, each returning the
    /// AsyncEventCallbackN that wraps the matching EventCallbackN.
    /// </summary>
    public static AsyncEventCallback0 Make(EventCallback0.Delegate dele)
    {
        return new AsyncEventCallback0(dele);
    }
    public static AsyncEventCallback1<Param1> Make<Param1>(EventCallback1<Param1>.Delegate dele, Param1 param1)
    {
        return new AsyncEventCallback1<Param1>(dele, param1);
    }
    public static AsyncEventCallback2<Param1, Param2> Make<Param1, Param2>(EventCallback2<Param1, Param2>.Delegate dele, Param1 param1, Param2 param2)
    {
        return new AsyncEventCallback2<Param1, Param2>(dele, param1, param2);
    }
    public static AsyncEventCallback3<Param1, Param2, Param3> Make<Param1, Param2, Param3>(EventCallback3<Param1, Param2, Param3>.Delegate dele, Param1 param1, Param2 param2, Param3 param3)
    {
        return new AsyncEventCallback3<Param1, Param2, Param3>(dele, param1, param2, param3);
    }
    public static AsyncEventCallback4<Param1, Param2, Param3, Param4> Make<Param1, Param2, Param3, Param4>(EventCallback4<Param1, Param2, Param3, Param4>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4)
    {
        return new AsyncEventCallback4<Param1, Param2, Param3, Param4>(dele, param1, param2, param3, param4);
    }
    public static AsyncEventCallback5<Param1, Param2, Param3, Param4, Param5> Make<Param1, Param2, Param3, Param4, Param5>(EventCallback5<Param1, Param2, Param3, Param4, Param5>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5)
    {
        return new AsyncEventCallback5<Param1, Param2, Param3, Param4, Param5>(dele, param1, param2, param3, param4, param5);
    }

    public static AsyncEventCallback6<Param1, Param2, Param3, Param4, Param5, Param6> Make<Param1, Param2, Param3, Param4, Param5, Param6>(EventCallback6<Param1, Param2, Param3, Param4, Param5, Param6>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6)
    {
        return new AsyncEventCallback6<Param1, Param2, Param3, Param4, Param5, Param6>(dele, param1, param2, param3, param4, param5, param6);
    }

    public static AsyncEventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7> Make<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(EventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7)
    {
        return new AsyncEventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(dele, param1, param2, param3, param4, param5, param6, param7);
    }

    /// <summary>
    /// The largest overload, with eight bound values.
    /// </summary>
    public static AsyncEventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8> Make<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>(EventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7, Param8 param8)
    {
        return new AsyncEventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>(dele, param1, param2, param3, param4, param5, param6, param7, param8);
    }
}

/// <summary>
/// Deferred event callback with no bound values; it wraps an EventCallback0.
/// </summary>
public class AsyncEventCallback0 : AsyncEventCallbackEx
{
    public AsyncEventCallback0(EventCallback0.Delegate dele)
    {
        _callback = new EventCallback0(dele);
    }
}
/// <summary>
/// Deferred event callback with one bound value; it wraps an EventCallback1 that receives the event
/// parameter and then the value.
/// </summary>
public class AsyncEventCallback1<Param1> : AsyncEventCallbackEx
{
    public AsyncEventCallback1(EventCallback1<Param1>.Delegate dele, Param1 param1)
    {
        _callback = new EventCallback1<Param1>(dele, param1);
    }
}
