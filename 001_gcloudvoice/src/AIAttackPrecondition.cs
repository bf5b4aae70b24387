/// <summary>
/// Precondition group combined with BTPreconditionParam.And, holding BTP_HasAutoTarget and then
/// BTPreconditionAttackBaseCheck.
/// </summary>
public class AIAttackPrecondition : BTPreconditionGroup
{
    public AIAttackPrecondition() : base(BTPreconditionParam.And)
    {
        this.AddChild(new BTP_HasAutoTarget());
        this.AddChild(new BTPreconditionAttackBaseCheck());
    }
}
