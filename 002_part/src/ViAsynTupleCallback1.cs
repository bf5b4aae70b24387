/// <summary>
/// The one-argument ViAsynTupleCallback: Exec with a ViTuple&lt;T0&gt; stores the value and queues
/// the delegate, which runs later when the deferred Exec() fires.
/// </summary>
public abstract class ViAsynTupleCallback<T0> : ViAsynDelegateInterface, ViTupleCallbackInterface
{
	public delegate void Callback(uint eventID, T0 param0);

	private Callback _delegate;
	public Callback Delegate
	{
		get
		{
			return _delegate;
		}
	}

	/// <summary>
	/// True while the node sits in an event list; AsynActive reports whether a deferred call is
	/// queued instead.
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

		_param0 = default(T0);

		base.End();
	}

	/// <summary>
	/// Only unregisters from the event list; a call already queued still runs because _asynDele is
	/// kept.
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
			base.End();
			_AsynExec();
		}
	}

	public void Exec(uint eventID, ViTupleInterface tuple)
	{
		var ctuple = tuple as ViTuple<T0>;
		if (ctuple != null)
		{
			// The delegate is captured now, so the queued call still runs if the listener detaches
			// before it fires.
			_asynDele = _delegate;
			_eventID = eventID;
			_param0 = ctuple._value0;
			_AttachAsyn();
		}
	}

	override public void _AsynExec()
	{
		// Values are taken and cleared before the call, so a new Exec made inside the delegate
		// keeps its values.
		var dele = _asynDele;
		var param0 = _param0;

		_asynDele = null;
		_param0 = default(T0);

		dele(_eventID, param0);
	}

	internal void Attach(Callback dele, ViRefList2<ViTupleCallbackInterface> list)
	{
		// End first moves the node off any earlier list and drops a pending call.
		End();

		_delegate = dele;
		_node.Data = this;
		list.Push(_node);
	}

	private Callback _asynDele;

	private uint _eventID;
	private T0 _param0;

	private ViRefNode2<ViTupleCallbackInterface> _node = new ViRefNode2<ViTupleCallbackInterface>();
}
