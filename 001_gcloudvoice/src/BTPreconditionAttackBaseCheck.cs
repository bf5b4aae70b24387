/// <summary>
/// Passes whenever the agent's HasTarget returns true; no range or spell state is checked.
/// </summary>
public class BTPreconditionAttackBaseCheck : BTPrecondition
{
    public BTPreconditionAttackBaseCheck()
    {
    }

    public override bool Check()
    {
        return this._agent.HasTarget();
    }
}
