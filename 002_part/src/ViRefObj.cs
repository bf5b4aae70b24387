/// <summary>
/// Object that ViRefPtr pointers can follow; _ClearReference sets every pointer to it to null.
/// </summary>
public class ViRefObj
{
	private ViDoubleLink2<ViRefObj> _refList = new ViDoubleLink2<ViRefObj>();

	internal void _AttachReference(ViDoubleLinkNode2<ViRefObj> node)
	{
		_refList.PushBack(node);
	}

	public void _ClearReference()
	{
		_refList.ClearAndClearContent();
	}
}
