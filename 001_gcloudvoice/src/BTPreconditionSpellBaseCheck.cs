/// <summary>
/// Gates casting from one slot: it fails when the auto target is a building or is outside the
/// slot's spell range, and otherwise CanCastSpell decides.
/// </summary>
public class BTPreconditionSpellBaseCheck : BTPrecondition
{
    private int _slotId;

    public BTPreconditionSpellBaseCheck(int slotId)
    {
        this._slotId = slotId;
    }

    public override void Activate(GameUnitAgent data)
    {
        base.Activate(data);
    }

    public override bool Check()
    {
        // With no auto target, the building and range checks are skipped and only CanCastSpell
        // decides.
        if (this._agent.AutoTarget != null)
        {
            if (this._agent.AutoTarget.IsBuilding())
            {
                return false;
            }
            if (!this._agent.Spell.IsInSpellRange(this._slotId, this._agent.AutoTarget))
            {
                return false;
            }
        }
        return this._agent.Spell.CanCastSpell(this._slotId);
    }
}
