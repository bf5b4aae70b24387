/// <summary>
/// Abstract condition node with no precondition of its own. Its Tick reports Ended when Check
/// passes and Running otherwise.
/// </summary>
public abstract class BTPrecondition : AIBTNode
{
	public BTPrecondition() : base(null)
	{
	}

	public override AIBTNode.BTResult Tick()
	{
		bool flag = this.Check();
		if (flag)
		{
			return AIBTNode.BTResult.Ended;
		}
		return AIBTNode.BTResult.Running;
	}

	public abstract bool Check();
}
