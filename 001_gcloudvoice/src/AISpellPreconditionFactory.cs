/// <summary>
/// Maps a slot's spell ID to its precondition group: 100102 and 100 get dedicated groups, and any
/// other ID gets AISpellPreconditionGroup.
/// </summary>
public class AISpellPreconditionFactory
{
    public static BTPreconditionGroup GetPrecondition(int slotId, int speedID)
    {
        switch (speedID)
        {
            case 100102:
                return new AISpellPrecondition_100102(slotId);
            case 100:
                return new AISpellPrecondition_100(slotId);
            default:
                return new AISpellPreconditionGroup(slotId);
        }
    }
}
