/// <summary>
/// Priority selector. DoEvaluate picks the first child, in list order, whose Evaluate passes, and
/// clears a previously active child that differs. When no child passes, it clears the active child
/// and fails. Tick runs only the chosen child, drops it once it stops returning Running, and always
/// reports Ended itself. Clear is empty.
/// </summary>
public class AIBTSelectNode : AIBTNode
{
	public AIBTNode _activeChild;

	public AIBTSelectNode(BTPrecondition precondition = null) : base(precondition)
	{
	}

	protected override bool DoEvaluate()
	{
		for (int i = 0; i < this.children.Count; i++)
		{
			AIBTNode aIBTNode = this.children[i];
			if (aIBTNode.Evaluate())
			{
				if (this._activeChild != null && this._activeChild != aIBTNode)
				{
					this._activeChild.Clear();
					this._activeChild = null;
				}
				this._activeChild = aIBTNode;
				return true;
			}
		}
		if (this._activeChild != null)
		{
			this._activeChild.Clear();
			this._activeChild = null;
		}
		return false;
	}

	public override AIBTNode.BTResult Tick()
	{
		GameUnitAgent agent = this._agent;
		agent.DEBUG_LOG = agent.DEBUG_LOG + " / " + this._name;
		if (this._activeChild == null)
		{
			return AIBTNode.BTResult.Ended;
		}
		AIBTNode.BTResult bTResult = this._activeChild.Tick();
		if (bTResult != AIBTNode.BTResult.Running)
		{
			this._activeChild.Clear();
			this._activeChild = null;
		}
		return AIBTNode.BTResult.Ended;
	}

	public override void Clear()
	{
	}
}
