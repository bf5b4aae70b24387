/// <summary>
/// Pointer to a ViRefObj that turns null when the object clears its references.
/// </summary>
public class ViRefPtr<T> where T : ViRefObj
{
	private ViDoubleLinkNode2<ViRefObj> _node = new ViDoubleLinkNode2<ViRefObj>();

	public T Obj
	{
		get
		{
			return _node.Data as T;
		}
		set
		{
			_node.Detach();
			_node.Data = value;
			if (value != null)
			{
				value._AttachReference(_node);
			}
		}
	}
}
