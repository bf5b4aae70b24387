/*
 * Runs children one after another in list order, advancing when the current child's Tick returns
 * Ended. While a child is active, only that child is evaluated; otherwise the first child's
 * Evaluate alone decides whether the sequence may start.
 */
using System;

public class AIBTSequence : AIBTNode
{
	private AIBTNode _activeChild;

	private int _activeIndex = -1;

	public AIBTSequence(BTPrecondition precondition = null) : base(precondition)
	{
	}

	protected override bool DoEvaluate()
	{
		if (this._activeChild != null)
		{
			bool flag = this._activeChild.Evaluate();
			if (!flag)
			{
				this._activeChild.Clear();
				this._activeChild = null;
				this._activeIndex = -1;
			}
			return flag;
		}
		// Needs at least one child; with an empty list, indexing the first child throws.
		return base.children[0].Evaluate();
	}

	public override AIBTNode.BTResult Tick()
	{
		if (this._activeChild == null)
		{
			this._activeChild = base.children[0];
			this._activeIndex = 0;
		}
		AIBTNode.BTResult bTResult = this._activeChild.Tick();
		if (bTResult == AIBTNode.BTResult.Ended)
		{
			// Example with three children: finishing child 0 moves to index 1 and reports Running
			// so the parent keeps ticking; finishing child 2 reaches index 3, resets to -1 and
			// reports Ended.
			this._activeIndex++;
			if (this._activeIndex >= base.children.Count)
			{
				this._activeChild.Clear();
				this._activeChild = null;
				this._activeIndex = -1;
			}
			else
			{
				this._activeChild.Clear();
				this._activeChild = base.children[this._activeIndex];
				bTResult = AIBTNode.BTResult.Running;
			}
		}
		return bTResult;
	}

	public override void Clear()
	{
		if (this._activeChild != null)
		{
			this._activeChild = null;
			this._activeIndex = -1;
		}
		using (System.Collections.Generic.List<AIBTNode>.Enumerator enumerator = base.children.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				AIBTNode current = enumerator.Current;
				current.Clear();
			}
		}
	}
}
