/*
 * Wraps a delegate and its arguments in an object that can be stored and run later through Exec.
 * Each static Make overload passes the delegate and its arguments to the constructor of the
 * CallbackN type that takes the same number of arguments. Callback0 and Callback1 keep the
 * delegate, and any argument, in fields and call it from Exec. The base Exec and Destroy do
 * nothing.
 */
using UnityEngine;

/// <summary>
/// Exec runs the stored action.
/// </summary>
public interface CallbackInterface : ViDeletableInterface
{
    void Exec();
}

/// <summary>
/// Base for the CallbackN classes. Exec is empty, so a plain Callback does nothing when run, and
/// Destroy is not virtual, so subclasses cannot override it.
/// </summary>
public class Callback : ViDeletableInterface, CallbackInterface
{
    public virtual void Exec()
    {
        
    }

    public void Destroy()
    {
        
    }

    /// <summary>
    /// Builds a callback with no arguments. The overloads below differ only in how many arguments
    /// they store, from one up to eight.
    /// </summary>
    public static Callback0 Make(Callback0.Delegate dele)
    {
        return new Callback0(dele);
    }
    public static Callback1<Param1> Make<Param1>(Callback1<Param1>.Delegate dele, Param1 param1)
    {
        return new Callback1<Param1>(dele,param1);
    }
    public static Callback2<Param1, Param2> Make<Param1, Param2>(Callback2<Param1, Param2>.Delegate dele, Param1 param1, Param2 param2)
    {
        return new Callback2<Param1, Param2>(dele, param1, param2);
    }
    public static Callback3<Param1, Param2, Param3> Make<Param1, Param2, Param3>(Callback3<Param1, Param2, Param3>.Delegate dele, Param1 param1, Param2 param2, Param3 param3)
    {
        return new Callback3<Param1, Param2, Param3>(dele, param1, param2, param3);
    }
    public static Callback4<Param1, Param2, Param3, Param4> Make<Param1, Param2, Param3, Param4>(Callback4<Param1, Param2, Param3, Param4>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4)
    {
        return new Callback4<Param1, Param2, Param3, Param4>(dele, param1, param2, param3, param4);
    }
    public static Callback5<Param1, Param2, Param3, Param4, Param5> Make<Param1, Param2, Param3, Param4, Param5>(Callback5<Param1, Param2, Param3, Param4, Param5>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5)
    {
        return new Callback5<Param1, Param2, Param3, Param4, Param5>(dele, param1, param2, param3, param4, param5);
    }
    public static Callback6<Param1, Param2, Param3, Param4, Param5, Param6> Make<Param1, Param2, Param3, Param4, Param5, Param6>(Callback6<Param1, Param2, Param3, Param4, Param5, Param6>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6)
    {
        return new Callback6<Param1, Param2, Param3, Param4, Param5, Param6>(dele, param1, param2, param3, param4, param5, param6);
    }
    public static Callback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7> Make<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(Callback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7)
    {
        return new Callback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(dele, param1, param2, param3, param4, param5, param6, param7);
    }
    public static Callback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7,Param8> Make<Param1, Param2, Param3, Param4, Param5, Param6, Param7,Param8>(Callback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7,Param8>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7,Param8 param8)
    {
        return new Callback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7,Param8>(dele, param1, param2, param3, param4, param5, param6, param7,param8);
    }
}


public class Callback0 : Callback
{
    public delegate void Delegate();
    /// <summary>
    /// May be null, and then Exec does nothing.
    /// </summary>
    private Delegate _updateDelegate;

    public Callback0(Delegate dele)
    {
        _updateDelegate = dele;
    }

    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate();
        }
    }
}

public class Callback1<Param1> : Callback
{
    public delegate void Delegate(Param1 param1);
    private Delegate _updateDelegate;
    /// <summary>
    /// Captured when the callback is built. Exec passes this stored value, so a later assignment to
    /// the caller's variable is not seen, but for a reference type the object itself is shared.
    /// </summary>
    private Param1 _param1;

    public Callback1(Delegate dele, Param1 param1)
    {
        _param1 = param1;
        _updateDelegate = dele;
    }

    /// <summary>
    /// For example, Callback.Make(Print, 5).Exec() calls Print(5).
    /// </summary>
    public override void Exec()
    {
        if (_updateDelegate != null)
        {
            _updateDelegate(_param1);
        }
    }
}
