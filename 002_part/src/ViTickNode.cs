/// <summary>
/// Callbacks live in one static list, and Update calls each of them in turn with deltaTime. Attach
/// stores the callback and pushes the node; Detach clears the callback and unlinks the node.
/// </summary>
public class ViTickNode : ViRefNode1<ViTickNode>
{
	public delegate void Callback(float deltaTime);

	private Callback _delegate;

	private static ViRefList1<ViTickNode> _tickList = new ViRefList1<ViTickNode>();

	public static void Update(float deltaTime)
	{
		_tickList.BeginIterator();

		while (!_tickList.IsEnd())
		{
            ViTickNode node = _tickList.CurrentNode as ViTickNode;

			// 运行期间，_Iterator 会被偷偷向前推动，跳过这个节点，为了以防万一，需要先前置赋值
			_tickList.Next(); 

			// Called without a null check, so every listed node needs a callback.
			node._delegate(deltaTime);
		}
	}

	public bool IsAttach()
	{
		return base.IsAttach();
	}

	public void Attach(Callback dele)
	{
		_delegate = dele;
        _tickList.Push(this);    // 为了以防运行期间出问题，就靠前加入，防止被跳过不执行
	}

    // 强制脱离
    public void Detach()
    {
        _delegate = null;
        base.Detach();
    }
}
