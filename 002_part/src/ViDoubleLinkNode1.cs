/// <summary>
/// Node of an intrusive double link list: the node is the element itself (T derives from it).
/// It knows the list that holds it, so Detach unlinks it from wherever it is.
/// </summary>
public class ViDoubleLinkNode1<T>
{
	internal ViDoubleLinkNode1<T> _pre;
	internal ViDoubleLinkNode1<T> _next;
	internal ViDoubleLink1<T> _list;

	public bool IsAttach()
	{
		return _list != null;
	}

	public bool IsAttach(ViDoubleLink1<T> list)
	{
		return _list != null && _list == list;
	}

	public void Detach()
	{
		if (_list != null)
		{
			_list._Remove(this);
		}
	}
}
