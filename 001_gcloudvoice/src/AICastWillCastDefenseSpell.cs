/*
 * Action node that casts the unit's will spell on the unit itself once no spell state is active;
 * the precondition passed in by the caller decides when the node may run, and until the spell
 * state ends the node returns Running.
 */
using UnityEngine;

/// <summary>
/// 施放预知保命技能
/// </summary>
class AICastWillCastDefenseSpell : AIBTActionNode
{
    /// <summary>
    /// 技能条件
    /// </summary>
    /// <param name="precondition"></param>
    public AICastWillCastDefenseSpell(BTPrecondition precondition) : base(precondition) { }


    /// <summary>
    /// 技能激活
    /// </summary>
    /// <param name="data"></param>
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
        _agent.Spell.CastWillSpell(_agent.Self);
        return AIBTNode.BTResult.Ended;
    }
}
