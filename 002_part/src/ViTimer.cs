/// <summary>
/// Timer that advances in steps of Span. A node fires in the first step whose time is past the
/// node's time, never before; nodes due at the same step fire in time order, then in the order
/// they were added. A node added while a step fires waits for a later step.
/// </summary>
public class ViTimer
{
	private long _time;
	private uint _span = 1;
	private ViDoubleLink1<ViTimeNodeInterface> _nodes = new ViDoubleLink1<ViTimeNodeInterface>();
	private ViDoubleLink1<ViTimeNodeInterface> _execList = new ViDoubleLink1<ViTimeNodeInterface>();

	public long Time
	{
		get
		{
			return _time;
		}
	}

	public uint Span
	{
		get
		{
			return _span;
		}
	}

	/// <summary>
	/// The roll sizes size a timer wheel; the nodes here sit in one list ordered by time, which
	/// needs no size.
	/// </summary>
	public void Start(long time, uint span, uint rollSize, uint rollSize2)
	{
		End();
		_time = time;
		_span = span > 0 ? span : 1;
	}

	public void End()
	{
		_nodes.Clear();
		_execList.Clear();
	}

	public void Add(ViTimeNodeInterface node)
	{
		node.Detach();
		ViDoubleLinkNode1<ViTimeNodeInterface> pos = _nodes.GetTail();
		while (!_nodes.IsEnd(pos) && ((ViTimeNodeInterface)pos).Time > node.Time)
		{
			pos = pos._pre;
		}
		ViDoubleLink1<ViTimeNodeInterface>.PushBefore(pos._next, node);
	}

	public void Update(long time)
	{
		while (_nodes.IsNotEmpty())
		{
			// The first step whose time is past the earliest node.
			long steps = ((ViTimeNodeInterface)_nodes.GetHead()).Time - _time;
			steps = steps < 0 ? 1 : steps / _span + 1;
			if (_time + steps * _span > time)
			{
				break;
			}
			_time += steps * _span;

			while (_nodes.IsNotEmpty() && ((ViTimeNodeInterface)_nodes.GetHead()).Time < _time)
			{
				_execList.PushBack(_nodes.GetHead());
			}
			while (_execList.IsNotEmpty())
			{
				ViTimeNodeInterface node = (ViTimeNodeInterface)_execList.GetHead();
				node.Detach();
				node._Exce(this);
			}
		}
		if (time > _time)
		{
			_time += (time - _time) / _span * _span;
		}
	}
}
