/// <summary>
/// Listener whose call is deferred: the subclass's _AttachAsyn queues it on a delegate list
/// (LogicAsynDelegate, VisualAsynDelegate), whose Update runs it.
/// </summary>
public abstract class ViAsynCallback : ViAsynTupleCallback
{
}

public abstract class ViAsynCallback<T0> : ViAsynTupleCallback<T0>
{
}

public abstract class ViAsynCallback<T0, T1> : ViAsynTupleCallback<T0, T1>
{
}
