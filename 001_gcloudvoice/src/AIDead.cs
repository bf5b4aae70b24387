/// <summary>
/// AI死亡
/// </summary>
class AIDead : AIBTActionNode
{
    public AIDead(BTPrecondition precondition = null) : base(precondition) { }

    /// <summary>
    /// Alive units go to Wait; a unit already in Dead state is left alone; otherwise its target is
    /// cleared and Dead is set once. Every path returns Ended.
    /// </summary>
    protected override BTResult Execute()
    {
        if (!_agent.IsDead())
        {
            _agent.ChangeAIState(AIStateMode.Wait);
            return AIBTNode.BTResult.Ended;
        }

        if (_agent.IsAIState(AIStateMode.Dead))
        {
            return AIBTNode.BTResult.Ended;
        }

        _agent.ClearTarget();
        _agent.ChangeAIState(AIStateMode.Dead);
        return AIBTNode.BTResult.Ended;
    }
}
