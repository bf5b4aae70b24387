/// <summary>
/// Double link list of ViDoubleLinkNode2 nodes, each carrying its element in Data.
/// </summary>
public class ViDoubleLink2<T> : ViDoubleLink1<T>
{
	public ViDoubleLink2()
		: base(new ViDoubleLinkNode2<T>())
	{
	}

	public new ViDoubleLinkNode2<T> GetHead()
	{
		return (ViDoubleLinkNode2<T>)_root._next;
	}

	public new ViDoubleLinkNode2<T> GetTail()
	{
		return (ViDoubleLinkNode2<T>)_root._pre;
	}

	public static void Next(ref ViDoubleLinkNode2<T> node)
	{
		node = (ViDoubleLinkNode2<T>)node._next;
	}

	/// <summary>
	/// Empties the list and drops the element each node carried.
	/// </summary>
	public void ClearAndClearContent()
	{
		while (IsNotEmpty())
		{
			ViDoubleLinkNode2<T> node = GetHead();
			node.Data = default(T);
			node.Detach();
		}
	}
}
