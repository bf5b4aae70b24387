/// <summary>
/// List with a built-in walk (BeginIterator, IsEnd, CurrentNode, Next). A node detached during
/// the walk moves the walk past it, so callbacks may detach any node while the list is walked.
/// </summary>
public class ViRefList1<T> : ViDoubleLink1<T>
{
	protected ViDoubleLinkNode1<T> _iterator;

	public ViRefList1()
		: this(new ViRefNode1<T>())
	{
	}

	protected ViRefList1(ViRefNode1<T> root)
		: base(root)
	{
		_iterator = root;
	}

	public void BeginIterator()
	{
		_iterator = _root._next;
	}

	public bool IsEnd()
	{
		return _iterator == _root;
	}

	public void Next()
	{
		_iterator = _iterator._next;
	}

	public ViRefNode1<T> CurrentNode
	{
		get
		{
			return _iterator as ViRefNode1<T>;
		}
	}

	// At the front, as ViTickNode's Attach says: a node pushed during the walk runs on the next walk.
	public void Push(ViDoubleLinkNode1<T> node)
	{
		PushFront(node);
	}

	internal override void _Remove(ViDoubleLinkNode1<T> node)
	{
		if (_iterator == node)
		{
			_iterator = node._next;
		}
		base._Remove(node);
	}
}
