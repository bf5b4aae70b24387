/// <summary>
/// Call deferred to the end of the frame: AsynExec of a subclass queues it, and Update, run once
/// a frame, makes the calls queued so far. A call queued during Update waits for the next one;
/// Detach drops a queued call.
/// </summary>
public abstract class ViFramEndCallbackInterface : ViDoubleLinkNode1<ViFramEndCallbackInterface>
{
	private static ViDoubleLink1<ViFramEndCallbackInterface> s_list = new ViDoubleLink1<ViFramEndCallbackInterface>();
	private static ViDoubleLink1<ViFramEndCallbackInterface> s_execList = new ViDoubleLink1<ViFramEndCallbackInterface>();

	public static void Update()
	{
		s_execList.PushBack(s_list);
		while (s_execList.IsNotEmpty())
		{
			ViFramEndCallbackInterface node = (ViFramEndCallbackInterface)s_execList.GetHead();
			node.Detach();
			node._Exec();
		}
	}

	public static void Clear()
	{
		s_list.Clear();
		s_execList.Clear();
	}

	protected void _AttachAsyn()
	{
		s_list.PushBack(this);
	}

	protected abstract void _Exec();
}
