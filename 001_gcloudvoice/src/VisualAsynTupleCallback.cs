/// <summary>
/// Tuple callback variants taking zero, one or two type parameters. On attach, each sets its node's
/// Data to itself, then registers the node with the shared VisualAsynDelegate.
/// </summary>
public class VisualAsynTupleCallback : ViAsynTupleCallback
{
	public override void _AttachAsyn()
	{
		Node.Data = this;
		VisualAsynDelegate.Instance.Attach(Node);
	}
}

public class VisualAsynTupleCallback<T0> : ViAsynTupleCallback<T0>
{
	public override void _AttachAsyn()
	{
		Node.Data = this;
		VisualAsynDelegate.Instance.Attach(Node);
	}
}
public class VisualAsynTupleCallback<T0, T1> : ViAsynTupleCallback<T0, T1>
{
    public override void _AttachAsyn()
    {
		Node.Data = this;
		VisualAsynDelegate.Instance.Attach(Node);
    }
}
