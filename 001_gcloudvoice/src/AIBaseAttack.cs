/// <summary>
/// AI基本攻击
/// </summary>
class AIBaseAttack : AIBTActionNode
{
    public AIBaseAttack() : base(new AIAttackPrecondition()) { }

    /// <summary>
    /// Branches in priority order and every branch returns Ended: an ongoing cast sets Wait so it
    /// is not interrupted, MoveAttack moves to a random attack position, having both attack kinds
    /// disabled only moves toward the target, otherwise the target is refreshed, attacked and the
    /// state set to Attack.
    /// </summary>
    protected override BTResult Execute()
    {
        ///技能读条优先不可以打断
        if (_agent.Spell.IsCasting())
        {
            _agent.ChangeAIState(AIStateMode.Wait);
            return BTResult.Ended;
        }
        if (_agent.Date.MoveAttack)
        {
            _agent.MoveToAttackRandom();
            return BTResult.Ended;
        }

        if (_agent.Self.HasState(ActionState.DIS_PHYSICS_ATTACK) && _agent.Self.HasState(ActionState.DIS_MAGIC_ATTACK1))
        {
            _agent.MoveToTarget();
            return BTResult.Ended;
        }
        _agent.UpdateTarget();
        _agent.AttackAutoTarget();
        _agent.ChangeAIState(AIStateMode.Attack);
        return BTResult.Ended;

    }
}
