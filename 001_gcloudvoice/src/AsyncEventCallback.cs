/// <summary>
/// Typed wrappers for two to eight arguments. Each constructor binds a delegate to the argument
/// values given to it in the matching EventCallbackN and stores that in the inherited _callback, so
/// AsyncEventCallbackEx can run it later without knowing the argument types. Nothing else is added;
/// running and destroying the callback are left to the base class. The argument count must match
/// between wrapper, EventCallbackN and the delegate type, since each wrapper is tied to one arity.
/// </summary>
public class AsyncEventCallback2<Param1, Param2> : AsyncEventCallbackEx
{
    /// <summary>
    /// The arguments are fixed here; the wrapper takes none of its own when it runs.
    /// </summary>
    public AsyncEventCallback2(EventCallback2<Param1, Param2>.Delegate dele, Param1 param1, Param2 param2)
    {
        _callback = new EventCallback2<Param1, Param2>(dele, param1, param2);
    }
};

public class AsyncEventCallback3<Param1, Param2, Param3> : AsyncEventCallbackEx
{
    public AsyncEventCallback3(EventCallback3<Param1, Param2, Param3>.Delegate dele, Param1 param1, Param2 param2, Param3 param3)
    {
        _callback = new EventCallback3<Param1, Param2, Param3>(dele, param1, param2, param3);
    }
};

public class AsyncEventCallback4<Param1, Param2, Param3, Param4> : AsyncEventCallbackEx
{
    public AsyncEventCallback4(EventCallback4<Param1, Param2, Param3, Param4>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4)
    {
        _callback = new EventCallback4<Param1, Param2, Param3, Param4>(dele, param1, param2, param3, param4);
    }
};
public class AsyncEventCallback5<Param1, Param2, Param3, Param4, Param5> : AsyncEventCallbackEx
{
    public AsyncEventCallback5(EventCallback5<Param1, Param2, Param3, Param4, Param5>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5)
    {
        _callback = new EventCallback5<Param1, Param2, Param3, Param4, Param5>(dele, param1, param2, param3, param4, param5);
    }
};
public class AsyncEventCallback6<Param1, Param2, Param3, Param4, Param5, Param6> : AsyncEventCallbackEx
{
    public AsyncEventCallback6(EventCallback6<Param1, Param2, Param3, Param4, Param5, Param6>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6)
    {
        _callback = new EventCallback6<Param1, Param2, Param3, Param4, Param5, Param6>(dele, param1, param2, param3, param4, param5, param6);
    }
};


public class AsyncEventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7> : AsyncEventCallbackEx
{
    public AsyncEventCallback7(EventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7)
    {
        _callback = new EventCallback7<Param1, Param2, Param3, Param4, Param5, Param6, Param7>(dele, param1, param2, param3, param4, param5, param6, param7);
    }
};
/// <summary>
/// Largest arity in this set; eight values plus the delegate go into EventCallback8.
/// </summary>
public class AsyncEventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8> : AsyncEventCallbackEx
{
    public AsyncEventCallback8(EventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>.Delegate dele, Param1 param1, Param2 param2, Param3 param3, Param4 param4, Param5 param5, Param6 param6, Param7 param7, Param8 param8)
    {
        _callback = new EventCallback8<Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8>(dele, param1, param2, param3, param4, param5, param6, param7, param8);
    }
};
