/// <summary>
/// Combines child conditions. With ALL_NEED, Check stops at the first failing child and passes only
/// if none fail, so an empty group passes. With any other parameter, it passes at the first passing
/// child and fails if none pass, so an empty group fails. Every child is expected to be a
/// BTPrecondition.
/// </summary>
public class BTPreconditionGroup : BTPrecondition
{
	private BTPreconditionParam _param;

	public BTPreconditionGroup(BTPreconditionParam type)
	{
		this._param = type;
	}

	public override void Activate(GameUnitAgent data)
	{
		base.Activate(data);
		for (int i = 0; i < base.children.Count; i++)
		{
			AIBTNode aIBTNode = base.children[i];
			aIBTNode.Activate(data);
		}
	}

	public override bool Check()
	{
		if (this._param == BTPreconditionParam.ALL_NEED)
		{
			for (int i = 0; i < base.children.Count; i++)
			{
				BTPrecondition bTPrecondition = base.children[i] as BTPrecondition;
				if (!bTPrecondition.Check())
				{
					return false;
				}
			}
			return true;
		}
		for (int j = 0; j < base.children.Count; j++)
		{
			BTPrecondition bTPrecondition2 = base.children[j] as BTPrecondition;
			if (bTPrecondition2.Check())
			{
				return true;
			}
		}
		return false;
	}
}
