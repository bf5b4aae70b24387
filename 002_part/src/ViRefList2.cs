/// <summary>
/// ViRefList1 of ViRefNode2 nodes, each carrying its element in Data.
/// </summary>
public class ViRefList2<T> : ViRefList1<T>, ViDeletableInterface
{
	public ViRefList2()
		: base(new ViRefNode2<T>())
	{
	}

	public new ViRefNode2<T> CurrentNode
	{
		get
		{
			return (ViRefNode2<T>)_iterator;
		}
	}

	public new ViRefNode2<T> GetHead()
	{
		return (ViRefNode2<T>)_root._next;
	}

	public void ClearAndClearContent()
	{
		while (IsNotEmpty())
		{
			ViRefNode2<T> node = GetHead();
			node.Data = default(T);
			node.Detach();
		}
	}

	public void Destroy()
	{
		Clear();
	}
}
