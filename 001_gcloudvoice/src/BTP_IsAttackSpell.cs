/// <summary>
/// Passes when the agent's Spell reports the given slot as SpellMask.DAMAGE type.
/// </summary>
public class BTP_IsAttackSpell : BTPrecondition
{
    private int _slotId;

    public BTP_IsAttackSpell(int slotId)
    {
        this._slotId = slotId;
    }

    public override bool Check()
    {
        return this._agent.Spell.IsType(this._slotId, SpellMask.DAMAGE);
    }
}
