/// <summary>
/// Watches the distance between two positions: UpdateList checks every attached notifier and
/// calls its in callback when the distance comes within the range, its out callback when it
/// leaves it. A notifier starts out of range.
/// </summary>
public class ViDistNotifier : ViNotifierInterface
{
	public delegate void Callback();

	private static ViRefList2<ViDistNotifier> s_list = new ViRefList2<ViDistNotifier>();

	private float _range;
	private ViProvider<ViVector3> _from;
	private ViProvider<ViVector3> _to;
	private Callback _inCallback;
	private Callback _outCallback;
	private bool _in;
	private ViRefNode2<ViDistNotifier> _node = new ViRefNode2<ViDistNotifier>();

	public void SetRange(float range)
	{
		_range = range;
	}

	public void SetTarget(ViProvider<ViVector3> from, ViProvider<ViVector3> to)
	{
		_from = from;
		_to = to;
	}

	public void AttachUpdate(Callback inCallback, Callback outCallback)
	{
		_inCallback = inCallback;
		_outCallback = outCallback;
		_in = false;
		_node.Data = this;
		s_list.Push(_node);
	}

	public void Detach()
	{
		_node.Detach();
		_inCallback = null;
		_outCallback = null;
	}

	public static void UpdateList()
	{
		s_list.BeginIterator();
		while (!s_list.IsEnd())
		{
			ViDistNotifier notifier = s_list.CurrentNode.Data;
			s_list.Next();
			notifier._Update();
		}
	}

	private void _Update()
	{
		ViVector3 diff = _to.Value - _from.Value;
		bool isIn = diff.x * diff.x + diff.y * diff.y + diff.z * diff.z <= _range * _range;
		if (isIn == _in)
		{
			return;
		}
		_in = isIn;
		Callback callback = isIn ? _inCallback : _outCallback;
		if (callback != null)
		{
			callback();
		}
	}
}
