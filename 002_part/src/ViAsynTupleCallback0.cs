/// <summary>
/// The no-argument ViAsynTupleCallback: Exec from the caller list takes any call and queues the
/// delegate, which runs later when the deferred Exec() fires.
/// </summary>
public abstract class ViAsynTupleCallback : ViAsynDelegateInterface, ViTupleCallbackInterface
{
	public delegate void Callback(uint eventID);

	private Callback _delegate;
	public Callback Delegate
	{
		get
		{
			return _delegate;
		}
	}

	/// <summary>
	/// Hides the base Active: true while registered on a caller list, whereas AsynActive reports a
	/// queued deferred call.
	/// </summary>
	public new bool Active
	{
		get
		{
			return _node.IsAttach();
		}
	}

	public bool AsynActive
	{
		get
		{
			return base.Active;
		}
	}

	public new void End()
	{
		_delegate = null;

		_node.Detach();
		_node.Data = null;

		_asynDele = null;

		base.End();
	}

	/// <summary>
	/// Unlike End, only leaves the caller list; a call already queued keeps its copied delegate in
	/// _asynDele and still runs.
	/// </summary>
	public void OnCallerClear()
	{
		_delegate = null;

		_node.Detach();
		_node.Data = null;
	}

	public void Exec()
	{
		if (AsynActive)
		{
			// Unqueues the node before running, so the delegate may queue this listener again.
			base.End();
			_AsynExec();
		}
	}

	public void Exec(uint eventID, ViTupleInterface tuple)
	{
		// The delegate is copied, so OnCallerClear clearing _delegate does not cancel this queued
		// call.
		_asynDele = _delegate;
		_eventID = eventID;
		_AttachAsyn();
	}

	override public void _AsynExec()
	{
		var dele = _asynDele;
		_asynDele = null;

		dele(_eventID);
	}

	internal void Attach(Callback dele, ViRefList2<ViTupleCallbackInterface> list)
	{
		// End drops any earlier list and any pending call before rebinding.
		End();

		_delegate = dele;
		_node.Data = this;
		list.Push(_node);
	}

	private Callback _asynDele;

	private uint _eventID;

	private ViRefNode2<ViTupleCallbackInterface> _node = new ViRefNode2<ViTupleCallbackInterface>();
}
