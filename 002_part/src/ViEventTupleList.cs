/// <summary>
/// Caller list that also takes the ViTupleCallback listeners, which run inside the Invoke.
/// </summary>
public class ViEventTupleList : ViAsynEventTupleList
{
	public void Attach(ViTupleCallback node, ViTupleCallback.Callback dele)
	{
		node.Attach(dele, _eventList);
	}

	public void Attach<T0>(ViTupleCallback<T0> node, ViTupleCallback<T0>.Callback dele)
	{
		node.Attach(dele, _eventList);
	}

	public void Attach<T0, T1>(ViTupleCallback<T0, T1> node, ViTupleCallback<T0, T1>.Callback dele)
	{
		node.Attach(dele, _eventList);
	}
}
