/// <summary>
/// Base of the timer nodes: the time at which the node fires, and its place in a ViTimer.
/// </summary>
public abstract class ViTimeNodeInterface : ViDoubleLinkNode1<ViTimeNodeInterface>
{
	protected long _execTime;

	public long Time
	{
		get
		{
			return _execTime;
		}
	}

	public void SetTime(long time)
	{
		_execTime = time;
	}

	/// <summary>
	/// Called by the timer once the node's time has passed; the node is already detached.
	/// </summary>
	internal abstract void _Exce(ViTimer timer);
}
