/*
 * Base behaviour-tree node that holds an optional precondition, a child list created on first
 * AddChild, and the agent bound by Activate. Activate binds the agent to the precondition and to
 * every child once, guarded by the activated flag, and must run before Evaluate can return true.
 * Evaluate checks activation, then the precondition, then the subclass hook DoEvaluate; Tick is
 * the per-step action that subclasses override. Clear and Destroy recurse through the children.
 */
using System.Collections.Generic;

public class AIBTNode : ViDeletableInterface
{
	public enum BTResult
	{
		Ended = 1,
		Running
	}

	public BTPrecondition precondition;

	public bool activated;

	protected List<AIBTNode> _children;

	protected GameUnitAgent _agent;

	protected string _name = "AIBTNode";

	public List<AIBTNode> children
	{
		get
		{
			return this._children;
		}
	}

	public string Name
	{
		get
		{
			return this._name;
		}
		set
		{
			this._name = value;
		}
	}

	public AIBTNode(BTPrecondition precondition)
	{
		this.precondition = precondition;
	}

	public virtual void Activate(GameUnitAgent agent)
	{
		// Repeat calls return early, so a node reached twice keeps the agent from its first
		// activation.
		if (this.activated)
		{
			return;
		}
		this._agent = agent;
		if (this.precondition != null)
		{
			this.precondition.Activate(agent);
		}
		if (this._children != null)
		{
			using (List<AIBTNode>.Enumerator enumerator = this._children.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					AIBTNode current = enumerator.Current;
					current.Activate(agent);
				}
			}
		}
		this.activated = true;
	}

	public bool Evaluate()
	{
		// Short-circuits left to right: a null precondition counts as passing, and DoEvaluate runs
		// only after activation and the precondition both pass.
		return this.activated && (this.precondition == null || this.precondition.Check()) && this.DoEvaluate();
	}

	protected virtual bool DoEvaluate()
	{
		return true;
	}

	public virtual AIBTNode.BTResult Tick()
	{
		return AIBTNode.BTResult.Ended;
	}

	public virtual void Clear()
	{
		if (this._children != null)
		{
			using (List<AIBTNode>.Enumerator enumerator = this._children.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					AIBTNode current = enumerator.Current;
					current.Clear();
				}
			}
		}
	}

	public virtual void AddChild(AIBTNode aNode)
	{
		// The list is created even when aNode is null, so children is non-null after any AddChild
		// call.
		if (this._children == null)
		{
			this._children = new List<AIBTNode>();
		}
		if (aNode != null)
		{
			this._children.Add(aNode);
		}
	}

	public virtual void RemoveChild(AIBTNode aNode)
	{
		if (this._children != null && aNode != null)
		{
			this._children.Remove(aNode);
		}
	}

	public void Destroy()
	{
		// With the base Clear, each child is cleared here and cleared again by its own Destroy
		// below.
		this.Clear();
		if (this._children != null)
		{
			using (List<AIBTNode>.Enumerator enumerator = this._children.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					AIBTNode current = enumerator.Current;
					current.Destroy();
				}
			}
		}
		this._agent = null;
	}
}
