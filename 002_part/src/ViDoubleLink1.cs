/// <summary>
/// Double link list around a sentinel root: GetHead() to IsEnd(node), stepping with Next(ref node).
/// Nodes keep their order; pushing a node first detaches it from any list.
/// </summary>
public class ViDoubleLink1<T>
{
	protected readonly ViDoubleLinkNode1<T> _root;
	private int _size;

	public ViDoubleLink1()
		: this(new ViDoubleLinkNode1<T>())
	{
	}

	protected ViDoubleLink1(ViDoubleLinkNode1<T> root)
	{
		_root = root;
		_root._list = this;
		_root._pre = _root;
		_root._next = _root;
	}

	public int Size
	{
		get
		{
			return _size;
		}
	}

	public ViDoubleLinkNode1<T> GetHead()
	{
		return _root._next;
	}

	public ViDoubleLinkNode1<T> GetTail()
	{
		return _root._pre;
	}

	public bool IsEnd(ViDoubleLinkNode1<T> node)
	{
		return node == _root;
	}

	public bool IsEmpty()
	{
		return _root._next == _root;
	}

	public bool IsNotEmpty()
	{
		return _root._next != _root;
	}

	public static void Next(ref ViDoubleLinkNode1<T> node)
	{
		node = node._next;
	}

	public void PushBack(ViDoubleLinkNode1<T> node)
	{
		node.Detach();
		_Link(_root._pre, node);
	}

	public void PushFront(ViDoubleLinkNode1<T> node)
	{
		node.Detach();
		_Link(_root, node);
	}

	/// <summary>
	/// Moves every node of list to the back of this one, keeping their order.
	/// </summary>
	public void PushBack(ViDoubleLink1<T> list)
	{
		while (list != this && list.IsNotEmpty())
		{
			PushBack(list.GetHead());
		}
	}

	/// <summary>
	/// Puts node just before pos, in the list that holds pos.
	/// </summary>
	public static void PushBefore(ViDoubleLinkNode1<T> pos, ViDoubleLinkNode1<T> node)
	{
		if (pos == node)
		{
			return;
		}
		node.Detach();
		pos._list._Link(pos._pre, node);
	}

	public void Clear()
	{
		while (IsNotEmpty())
		{
			_root._next.Detach();
		}
	}

	/// <summary>
	/// Links a detached node after pre.
	/// </summary>
	internal void _Link(ViDoubleLinkNode1<T> pre, ViDoubleLinkNode1<T> node)
	{
		node._list = this;
		node._pre = pre;
		node._next = pre._next;
		pre._next._pre = node;
		pre._next = node;
		++_size;
	}

	internal virtual void _Remove(ViDoubleLinkNode1<T> node)
	{
		node._pre._next = node._next;
		node._next._pre = node._pre;
		node._pre = null;
		node._next = null;
		node._list = null;
		--_size;
	}
}
