/// <summary>
/// Logic-side versions of the async callback types, plain and tuple, with zero to two type
/// parameters. Each overrides _AttachAsyn the same way: it makes its node's Data refer to itself
/// and attaches that node to the single LogicAsynDelegate instance, which inherits all dispatch
/// from AsynDelegate.
/// </summary>
public class LogicAsynCallback : ViAsynCallback
{
    public LogicAsynCallback() : base() { }
    override public void _AttachAsyn()
    {
        // Data is set before attaching so the node already refers back to this callback when it
        // joins the delegate.
        this.Node.Data = this;
        LogicAsynDelegate.Instance.Attach(Node);
    }
};

public class LogicAsynCallback<T0> : ViAsynCallback<T0>
{
    public LogicAsynCallback() : base() { }
    override public void _AttachAsyn()
    {
        this.Node.Data = this;
        LogicAsynDelegate.Instance.Attach(Node);
    }
};

public class LogicAsynCallback<T0, T1> : ViAsynCallback<T0, T1>
{
    public LogicAsynCallback() : base() { }
    override public void _AttachAsyn()
    {
        this.Node.Data = this;
        LogicAsynDelegate.Instance.Attach(Node);
    }
};


public class LogicAsynTupleCallback : ViAsynTupleCallback
{
    public LogicAsynTupleCallback() : base() { }
    override public void _AttachAsyn()
    {
        this.Node.Data = this;
        LogicAsynDelegate.Instance.Attach(Node);
    }
};

public class LogicAsynTupleCallback<T0> : ViAsynTupleCallback<T0>
{
    public LogicAsynTupleCallback() : base() { }
    override public void _AttachAsyn()
    {
        this.Node.Data = this;
        LogicAsynDelegate.Instance.Attach(Node);
    }
};

public class LogicAsynTupleCallback<T0, T1> : ViAsynTupleCallback<T0, T1>
{
    public LogicAsynTupleCallback() : base() { }
    override public void _AttachAsyn()
    {
        this.Node.Data = this;
        LogicAsynDelegate.Instance.Attach(Node);
    }
};

public class LogicAsynDelegate:AsynDelegate
{
    /// <summary>
    /// One shared instance created when the type loads; every callback class here attaches to it.
    /// </summary>
    static LogicAsynDelegate _instance = new LogicAsynDelegate();
    static public LogicAsynDelegate Instance { get { return _instance; } }
}
