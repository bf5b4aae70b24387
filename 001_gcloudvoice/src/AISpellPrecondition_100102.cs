/// <summary>
/// Default three-check spell group with a second BTP_HasAutoTarget child appended after the
/// inherited ones.
/// </summary>
public class AISpellPrecondition_100102 : AISpellPreconditionGroup
{
    public AISpellPrecondition_100102(int slotId) : base(slotId)
    {
        this.AddChild(new BTP_HasAutoTarget());
    }
}
