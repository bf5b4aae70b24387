/// <summary>
/// Event list for ViCallback (run at once) and ViAsynCallback (run when its delegate list is
/// updated) listeners; Invoke() calls them with event id 0.
/// </summary>
public class ViEventList : ViEventTupleList
{
	public void Invoke()
	{
		Invoke(0);
	}
}
