/// <summary>
/// Callback variants taking zero, one or two type parameters. Each stores itself in its node's Data
/// and attaches that node to the shared VisualAsynDelegate instance.
/// </summary>
public class VisualAsynCallback : ViAsynCallback
{
	public override void _AttachAsyn()
	{
		Node.Data = this;
		VisualAsynDelegate.Instance.Attach(Node);
	}
}
public class VisualAsynCallback<T0> : ViAsynCallback<T0>
{
	
	public override void _AttachAsyn()
	{
		Node.Data = this;
		VisualAsynDelegate.Instance.Attach(Node);
	}
}

public class VisualAsynCallback<T0, T1> : ViAsynCallback<T0, T1>
{
	public override void _AttachAsyn()
	{
		Node.Data = this;
		VisualAsynDelegate.Instance.Attach(Node);
	}
}
