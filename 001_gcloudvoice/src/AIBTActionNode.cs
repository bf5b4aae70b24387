/*
 * Runs a leaf action as a two-state machine. The first Tick calls Enter and moves to Running. Each
 * Tick then calls Execute, and once Execute returns anything but Running, Exit is called and the
 * node resets to Ready, so the next Tick enters again. Leaves ignore child changes.
 */
using UnityEngine;

public class AIBTActionNode : AIBTNode
{
	private enum BTActionStatus
	{
		Ready,
		Running
	}

	private AIBTActionNode.BTActionStatus _statu;

	public AIBTActionNode(BTPrecondition precondition = null) : base(precondition)
	{
	}

	protected virtual void Enter()
	{
		// _agent is set only by Activate, so Activate must run before the first Tick reaches this
		// line.
		GameUnitAgent agent = this._agent;
		agent.DEBUG_LOG = agent.DEBUG_LOG + "/" + this._name;
	}

	protected virtual void Exit()
	{
	}

	protected virtual AIBTNode.BTResult Execute()
	{
		return AIBTNode.BTResult.Running;
	}

	public override AIBTNode.BTResult Tick()
	{
		AIBTNode.BTResult result = AIBTNode.BTResult.Ended;
		if (this._statu == AIBTActionNode.BTActionStatus.Ready)
		{
			this.Enter();
			this._statu = AIBTActionNode.BTActionStatus.Running;
		}
		if (this._statu == AIBTActionNode.BTActionStatus.Running)
		{
			result = this.Execute();
			if (result != AIBTNode.BTResult.Running)
			{
				this.Exit();
				this._statu = AIBTActionNode.BTActionStatus.Ready;
			}
		}
		return result;
	}

	public override void AddChild(AIBTNode node)
	{
	}

	public override void RemoveChild(AIBTNode Node)
	{
	}

	public override void Clear()
	{
		base.Clear();
	}
}
