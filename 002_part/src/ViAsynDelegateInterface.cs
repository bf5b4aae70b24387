/// <summary>
/// Deferred call: _AttachAsyn queues Node on a delegate list (AsynDelegate), which later runs
/// _AsynExec. Active is true while the call is queued; End drops it.
/// </summary>
public abstract class ViAsynDelegateInterface
{
	private ViDoubleLinkNode2<ViAsynDelegateInterface> _asynNode = new ViDoubleLinkNode2<ViAsynDelegateInterface>();

	public ViDoubleLinkNode2<ViAsynDelegateInterface> Node
	{
		get
		{
			return _asynNode;
		}
	}

	public bool Active
	{
		get
		{
			return _asynNode.IsAttach();
		}
	}

	public void End()
	{
		_asynNode.Detach();
		_asynNode.Data = null;
	}

	public abstract void _AttachAsyn();

	public abstract void _AsynExec();
}
