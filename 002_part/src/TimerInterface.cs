/// <summary>
/// Base of the game's timers (AppTimer, LogicTimer, VisualTimer): a ViTimer driven by the time
/// accumulated since Start. Times are ticks of 10 ms (ViTickCount.SECOND is 100); delays given to
/// SetTime are in milliseconds.
/// </summary>
public class TimerInterface
{
	protected ViTimer _timer = new ViTimer();
	protected long _startAccumulateTime = -1;
	protected long _iLocalAccumulateTime;
	private long _time1970;
	private int _dayOffset;

	public ViTimer Timer
	{
		get
		{
			return _timer;
		}
	}

	public long Time
	{
		get
		{
			return _timer.Time;
		}
	}

	/// <summary>
	/// The 1970-based time given to Start, moved on by the time run since.
	/// </summary>
	public long Time1970
	{
		get
		{
			return _time1970 + _timer.Time - _startAccumulateTime;
		}
	}

	public int DayOffset
	{
		get
		{
			return _dayOffset;
		}
	}

	public void Start(long time1970, long timeAccumulate, uint span, uint rollSize, uint rollSize2)
	{
		_time1970 = time1970;
		_startAccumulateTime = timeAccumulate;
		_iLocalAccumulateTime = 0;
		_timer.Start(timeAccumulate, span, rollSize, rollSize2);
	}

	public void End()
	{
		_timer.End();
		_startAccumulateTime = -1;
		_iLocalAccumulateTime = 0;
	}

	/// <summary>
	/// deltaTime is in ticks here; LogicTimer and VisualTimer take milliseconds.
	/// </summary>
	public virtual void Update(long deltaTime)
	{
		if (_startAccumulateTime != -1)
		{
			_iLocalAccumulateTime += deltaTime;
			_timer.Update(_startAccumulateTime + _iLocalAccumulateTime);
		}
	}

	/// <summary>
	/// Sets the time from the server; the timer never runs back, so an earlier time only holds
	/// it until that time is reached again.
	/// </summary>
	public void SetTime(long timeAccumulate)
	{
		_time1970 += timeAccumulate - _startAccumulateTime;
		_startAccumulateTime = timeAccumulate;
		_iLocalAccumulateTime = 0;
		_timer.Update(timeAccumulate);
	}

	public void SetDayOffset(int offset)
	{
		_dayOffset = offset;
	}

	/// <summary>
	/// Fires node after delay milliseconds; a node already waiting is moved.
	/// </summary>
	public void SetTime(ViTimeNode1 node, long delay, ViTimeNode1.Callback dele = null)
	{
		node.Detach();
		node._SetDelegate(dele);
		node.SetTime(_timer.Time + delay / 10);
		_timer.Add(node);
	}

	/// <summary>
	/// Rescales the time node still has to wait when the speed changes from oldSpeed to newSpeed.
	/// </summary>
	public void SetFreq(ViTimeNodeInterface node, int oldSpeed, int newSpeed)
	{
		if (!node.IsAttach() || newSpeed <= 0)
		{
			return;
		}
		long remain = node.Time - _timer.Time;
		node.SetTime(_timer.Time + remain * oldSpeed / newSpeed);
		_timer.Add(node);
	}
}
