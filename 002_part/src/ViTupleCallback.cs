/// <summary>
/// Listener of a caller list that runs its delegate at once, inside the Invoke. A call whose
/// tuple is not of its argument types is ignored. End, or a Clear of the list, detaches it.
/// </summary>
public class ViTupleCallback : ViTupleCallbackInterface
{
	/// <summary>
	/// This zero-argument form's Exec passes only the event ID and ignores the tuple, so any call
	/// of the list reaches the delegate, whatever its tuple.
	/// </summary>
	public delegate void Callback(uint eventID);

	private Callback _delegate;
	private ViRefNode2<ViTupleCallbackInterface> _node = new ViRefNode2<ViTupleCallbackInterface>();

	public bool Active
	{
		get
		{
			// This is true while the node sits in a list; End and OnCallerClear both make it
			// false.
			return _node.IsAttach();
		}
	}

	public void End()
	{
		// Clearing the delegate makes any later Exec on this object do nothing, even if something
		// still reaches it.
		_delegate = null;
		_node.Detach();
		_node.Data = null;
	}

	public void OnCallerClear()
	{
		End();
	}

	public void Exec(uint eventID, ViTupleInterface tuple)
	{
		if (_delegate != null)
		{
			_delegate(eventID);
		}
	}

	internal void Attach(Callback dele, ViRefList2<ViTupleCallbackInterface> list)
	{
		// End runs first, so a second Attach moves the listener: it sits in one list only, and the
		// new delegate replaces the old one.
		End();
		_delegate = dele;
		// The node carries this listener as its Data, which is how the list reaches the listener.
		_node.Data = this;
		list.Push(_node);
	}
}

public class ViTupleCallback<T0> : ViTupleCallbackInterface
{
	public delegate void Callback(uint eventID, T0 param0);

	private Callback _delegate;
	private ViRefNode2<ViTupleCallbackInterface> _node = new ViRefNode2<ViTupleCallbackInterface>();

	public bool Active
	{
		get
		{
			return _node.IsAttach();
		}
	}

	public void End()
	{
		_delegate = null;
		_node.Detach();
		_node.Data = null;
	}

	public void OnCallerClear()
	{
		End();
	}

	public void Exec(uint eventID, ViTupleInterface tuple)
	{
		// The `as` cast yields null for any other tuple type, such as ViTuple<T0, T1> or a ViTuple
		// of another T0, so a mismatched call is skipped.
		var ctuple = tuple as ViTuple<T0>;
		if (ctuple != null && _delegate != null)
		{
			_delegate(eventID, ctuple._value0);
		}
	}

	internal void Attach(Callback dele, ViRefList2<ViTupleCallbackInterface> list)
	{
		End();
		_delegate = dele;
		_node.Data = this;
		list.Push(_node);
	}
}

public class ViTupleCallback<T0, T1> : ViTupleCallbackInterface
{
	public delegate void Callback(uint eventID, T0 param0, T1 param1);

	private Callback _delegate;
	private ViRefNode2<ViTupleCallbackInterface> _node = new ViRefNode2<ViTupleCallbackInterface>();

	public bool Active
	{
		get
		{
			return _node.IsAttach();
		}
	}

	public void End()
	{
		_delegate = null;
		_node.Detach();
		_node.Data = null;
	}

	public void OnCallerClear()
	{
		End();
	}

	public void Exec(uint eventID, ViTupleInterface tuple)
	{
		// Only an exact ViTuple<T0, T1> passes; a one-value tuple gives null, and the call is
		// ignored.
		var ctuple = tuple as ViTuple<T0, T1>;
		if (ctuple != null && _delegate != null)
		{
			_delegate(eventID, ctuple._value0, ctuple._value1);
		}
	}

	internal void Attach(Callback dele, ViRefList2<ViTupleCallbackInterface> list)
	{
		End();
		_delegate = dele;
		_node.Data = this;
		list.Push(_node);
	}
}
