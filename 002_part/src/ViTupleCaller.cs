/// <summary>
/// Dispatches events by numeric ID. ViAsynTupleCaller keeps one list per ID; Invoke packs the
/// arguments into a tuple, finds the list for the ID and calls Exec on every attached callback.
/// Asynchronous callbacks capture the values and run later. SetSize must set up the lists before
/// Attach or Invoke can find one, and an ID without a list is silently skipped.
/// </summary>
public class ViAsynEventTupleList
{
	/// <summary>
	/// Holds the attached callbacks; each node's Data is the callback that owns it.
	/// </summary>
	protected ViRefList2<ViTupleCallbackInterface> _eventList = new ViRefList2<ViTupleCallbackInterface>();

	public void _Invoke(uint eventID, ViTupleInterface tuple)
	{
		// The iterator moves to the next node before Exec runs, so a callback can detach itself
		// during dispatch without breaking the walk.
		_eventList.BeginIterator();
		while( !_eventList.IsEnd())
		{
			var element = _eventList.CurrentNode.Data;
			_eventList.Next();

			element.Exec(eventID, tuple);
		}
	}

	public void Invoke(uint eventID)
	{
		// Passes a null tuple; the typed callback shown above ignores a null tuple.
		_Invoke(eventID, null);
	}
	
	public void Invoke<T0>(uint eventID, T0 param0)
	{
		// One tuple is shared by every listener of this call. Asynchronous listeners copy its
		// values out in Exec.
		var tuple = new ViTuple<T0>();
		tuple._value0 = param0;
		_Invoke(eventID, tuple);
	}
	
	public void Invoke<T0,T1>(uint eventID, T0 param0, T1 param1)
	{
		var tuple = new ViTuple<T0,T1>();
		tuple._value0 = param0;
		tuple._value1 = param1;
		_Invoke(eventID, tuple);
	}

	public void Clear()
	{
		// Each callback is unlinked through OnCallerClear. For the two-value callback, this leaves
		// any already queued call in place.
		_eventList.BeginIterator();
		while( !_eventList.IsEnd())
		{
			var element = _eventList.CurrentNode.Data;
			_eventList.Next();

			element.OnCallerClear();
		}
	}

	public void Attach(ViAsynTupleCallback node, ViAsynTupleCallback.Callback dele)
	{
		// The node ends its previous state before it is pushed onto this list.
		node.Attach( dele, _eventList);
	}

	public void Attach<T0>(ViAsynTupleCallback<T0> node, ViAsynTupleCallback<T0>.Callback dele)
	{
		node.Attach(dele, _eventList);
	}
	
	public void Attach<T0,T1>(ViAsynTupleCallback<T0,T1> node, ViAsynTupleCallback<T0,T1>.Callback dele)
	{
		node.Attach (dele, _eventList);
	}
}

/// <summary>
/// Holds one callback list per event ID, indexed by the ID.
/// </summary>
public class ViAsynTupleCaller
{
	public void SetSize(uint size)
	{
		_eventList.Resize(size);
	}

	public void Clear()
	{
		// Each list's callbacks are unlinked before the vector itself is cleared.
		for( uint i=0; i<_eventList.Size; ++i )
		{
			_eventList.Get( i ).Clear();
		}
		_eventList.Clear();
	}

	public void _Invoke(uint eventId, ViTupleInterface tuple)
	{
		var list = _eventList.Get(eventId);
		// An ID with no list turns Invoke into a no-op.
		if( list == null)
		{
			return;
		}

		list._Invoke(eventId, tuple);
	}

	public void Invoke(uint eventId)
	{
		_Invoke(eventId, null);
	}
	
	public void Invoke<T0>(uint eventId, T0 param0)
	{
		var tuple = new ViTuple<T0>();
		tuple._value0 = param0;
		_Invoke(eventId, tuple);
	}
	
	public void Invoke<T0,T1>(uint eventId, T0 param0, T1 param1)
	{
		var tuple = new ViTuple<T0,T1>();
		tuple._value0 = param0;
		tuple._value1 = param1;
		_Invoke(eventId, tuple);
	}

	public void Attach<T0>(uint eventId, ViAsynTupleCallback<T0> node, ViAsynTupleCallback<T0>.Callback dele)
	{
		// Attaching to an ID with no list does nothing, and the node stays unattached.
		var list = _eventList.Get(eventId);
		if( list == null )
		{
			return;
		}
		
		list.Attach(node, dele);
	}
	
	public void Attach<T0,T1>(uint eventId, ViAsynTupleCallback<T0,T1> node, ViAsynTupleCallback<T0,T1>.Callback dele)
	{
		var list = _eventList.Get(eventId);
		if( list == null )
		{
			return;
		}
		
		list.Attach(node, dele);
	}
	
	public void Attach(uint eventId, ViAsynTupleCallback node, ViAsynTupleCallback.Callback dele)
	{
		var list = _eventList.Get(eventId);
		if( list == null )
		{
			return;
		}
		
		((ViAsynEventTupleList)list).Attach(node, dele);
	}

	/// <summary>
	/// The event lists, one per event ID, sized by SetSize.
	/// </summary>
	protected ViSimpleVector<ViEventTupleList> _eventList = new ViSimpleVector<ViEventTupleList>();
}

/// <summary>
/// Adds Attach overloads for synchronous callbacks. They share the same per-ID lists as the
/// asynchronous overloads.
/// </summary>
public class ViTupleCaller : ViAsynTupleCaller
{
	public void Attach<T0>(uint eventId, ViTupleCallback<T0> node, ViTupleCallback<T0>.Callback dele)
	{
		var list = _eventList.Get(eventId);
		if( list == null )
		{
			return;
		}
		
		list.Attach(node, dele);
	}
	
	public void Attach<T0,T1>(uint eventId, ViTupleCallback<T0,T1> node, ViTupleCallback<T0,T1>.Callback dele)
	{
		var list = _eventList.Get(eventId);
		if( list == null )
		{
			return;
		}
		
		list.Attach(node, dele);
	}
	
	public void Attach(uint eventId, ViTupleCallback node, ViTupleCallback.Callback dele)
	{
		var list = _eventList.Get(eventId);
		if( list == null )
		{
			return;
		}
		
		list.Attach(node, dele);
	}
}

public class Demo_TupleCallback
{
	public static void Test()
	{

	}
	
	private class Listener
	{

	}
}
