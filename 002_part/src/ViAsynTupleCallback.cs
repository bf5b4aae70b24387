/*
 * A listener for two-value events. When its event list fires with a matching tuple, it stores the
 * delegate and the values and queues itself through the async base; Exec() later runs the
 * delegate. End unlinks it and drops any pending call, while OnCallerClear only unlinks it.
 */
using System;

public abstract class ViAsynTupleCallback<T0,T1> : ViAsynDelegateInterface, ViTupleCallbackInterface
{
	public delegate void Callback(uint eventID, T0 param0, T1 param1 );

	private Callback _delegate;
	public Callback Delegate
	{
		get {
			return _delegate;
		}
	}

	/// <summary>
	/// Active means the listener is linked into an event list. AsynActive means a deferred call is
	/// waiting in the base.
	/// </summary>
	public bool Active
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

	public void End()
	{
		_delegate = null;

		_node.Detach();
		_node.Data = null;

		_asynDele = null;

		_param0 = default(T0);
		_param1 = default(T1);

		base.End();
	}

	public void OnCallerClear()
	{
		_delegate = null;

		_node.Detach();
		_node.Data = null;
	}

	public void Exec()
	{
		if( AsynActive)
		{
			base.End();
			_AsynExec();
		}
	}

	public void Exec( uint eventID, ViTupleInterface tuple )
	{
		// A null tuple, or a tuple of any other type, is ignored, so only events carrying exactly
		// T0,T1 are captured.
		var ctuple = tuple as ViTuple<T0,T1>;
		if( ctuple != null)
		{
			_asynDele = _delegate;

			_eventID = eventID;

			_param0 = ctuple._value0;
			_param1 = ctuple._value1;

			_AttachAsyn();
		}
	}

	override public void _AsynExec()
	{
		// The fields are copied to locals and cleared before the call. This releases the
		// references, and a delegate that queues this listener again is not wiped out afterwards.
		var dele = _asynDele;

		var param0 = _param0;
		var param1 = _param1;

		_asynDele = null;

		_param0 = default(T0);
		_param1 = default(T1);

		dele(_eventID, param0, param1 );
	}

	internal void Attach(Callback dele, ViRefList2<ViTupleCallbackInterface> list)
	{
		// Calls End first, so a node that is already on a list or has a pending call is reset
		// before it is relinked.
		End();

		_delegate = dele;
		_node.Data = this;
		list.Push(_node);
	}

	private Callback _asynDele;

	private uint _eventID;
	private T0 _param0;
	private T1 _param1;

	private ViRefNode2<ViTupleCallbackInterface> _node = new ViRefNode2<ViTupleCallbackInterface>();
}
