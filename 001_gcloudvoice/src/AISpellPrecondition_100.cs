/// <summary>
/// Reduced group with only BTPreconditionSpellBaseCheck for the slot, and no damage-type or
/// auto-target check.
/// </summary>
public class AISpellPrecondition_100 : BTPreconditionGroup
{
    public AISpellPrecondition_100(int slotId) : base(BTPreconditionParam.And)
    {
        this.AddChild(new BTPreconditionSpellBaseCheck(slotId));
    }
}
