/// <summary>
/// And-group for one slot, holding BTP_IsAttackSpell, then BTP_HasAutoTarget, then
/// BTPreconditionSpellBaseCheck, in that order.
/// </summary>
public class AISpellPreconditionGroup : BTPreconditionGroup
{
    protected int _slotId;

    public AISpellPreconditionGroup(int slotId) : base(BTPreconditionParam.And)
    {
        this._slotId = slotId;
        this.AddChild(new BTP_IsAttackSpell(slotId));
        this.AddChild(new BTP_HasAutoTarget());
        this.AddChild(new BTPreconditionSpellBaseCheck(slotId));
    }
}
