/*
 * Same flow as the defense variant, but the will spell targets the hero held in the agent data's
 * anemiaHero field, so that field has to be filled before this node runs.
 */
using UnityEngine;


/// <summary>
/// 施放预知回复技能
/// </summary>
class AICastWillCastRecoverSpell : AIBTActionNode
{
    public AICastWillCastRecoverSpell(BTPrecondition precondition) : base(precondition) { }


    public override void Activate(GameUnitAgent data)
    {
        base.Activate(data);
    }
    protected override BTResult Execute()
    {
        if (_agent.Spell.IsSpellState())
        {
            return AIBTNode.BTResult.Running;
        }
        _agent.Spell.CastWillSpell(_agent.Date.anemiaHero);
        return AIBTNode.BTResult.Ended;

    }
}
