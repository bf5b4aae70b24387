/// <summary>
/// AI回城技能
/// </summary>
class AICastGoHomeSpell : AIBTActionNode
{
    /// <summary>
    /// The factory builds the precondition for slot 5 with spell 100.
    /// </summary>
    public AICastGoHomeSpell() : base(AISpellPreconditionFactory.GetPrecondition(5, 100)) { }

    public override void Activate(GameUnitAgent data)
    {
        base.Activate(data);
    }

    /// <summary>
    /// Returns Running while the unit is in a spell state; afterwards triggers the go-home spell
    /// and ends.
    /// </summary>
    protected override BTResult Execute()
    {

        if (_agent.Spell.IsSpellState())
        {
            return AIBTNode.BTResult.Running;
        }
        _agent.Spell.UseGoHomeSpell();
        return AIBTNode.BTResult.Ended;
    }
}
