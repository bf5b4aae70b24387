/// <summary>
/// Two-way branch. A separate condition set through SetIfEsleCondition picks the first child when
/// it holds and the second otherwise. DoEvaluate succeeds only if there are exactly two children,
/// that condition is set, and the chosen branch evaluates true. Activate also activates that
/// condition, so it must be set before Activate. Tick runs the chosen branch, forgets it once it
/// stops returning Running, and always reports Ended. Clear does nothing.
/// </summary>
internal class AIBT_IfElse : AIBTNode
{
	public AIBTNode _activeChild;

	private BTPrecondition _ifelsePrecondition;

	public AIBT_IfElse(BTPrecondition precondition = null) : base(precondition)
	{
	}

	public override void Activate(GameUnitAgent agent)
	{
		base.Activate(agent);
		this._ifelsePrecondition.Activate(agent);
	}

	protected override bool DoEvaluate()
	{
		if (this._children.Count != 2)
		{
			ViDebuger.Error("AIBTIfElse  parameter is Not 2");
			return false;
		}
		if (this._ifelsePrecondition == null)
		{
			ViDebuger.Error("AIBTIfElse _ifelsePrecondition is null");
			return false;
		}
		AIBTNode aIBTNode = (!this._ifelsePrecondition.Check()) ? this._children[1] : this._children[0];
		if (aIBTNode.Evaluate())
		{
			// The previous branch is cleared only when a different branch is picked.
			if (this._activeChild != null && this._activeChild != aIBTNode)
			{
				this._activeChild.Clear();
				this._activeChild = null;
			}
			this._activeChild = aIBTNode;
			return true;
		}
		return false;
	}

	public void SetIfEsleCondition(BTPrecondition precondition)
	{
		this._ifelsePrecondition = precondition;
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
