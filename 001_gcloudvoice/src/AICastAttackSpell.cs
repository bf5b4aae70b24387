/*
 * Action node that casts the spell in one fixed slot at the agent's auto target: it returns
 * Running while another spell is still casting, otherwise holds the unit, casts and switches to
 * Attack.
 */
using UnityEngine;

/// <summary>
/// AI允许放技能
/// </summary>
class AICastAttackSpell : AIBTActionNode
{
    private int _slotId;

    public AICastAttackSpell(int slotId, int spellid) : base(AISpellPreconditionFactory.GetPrecondition(slotId, spellid))
    {
        _slotId = slotId;
    }

    protected override BTResult Execute()
    {
        if (_agent.Spell.IsSpellCasting())
        {
            return AIBTNode.BTResult.Running;
        }
        _agent.Hold();
        _agent.Spell.CastSpell(_slotId, _agent.AutoTarget);
        _agent.ChangeAIState(AIStateMode.Attack);
        return AIBTNode.BTResult.Ended;
    }
}
