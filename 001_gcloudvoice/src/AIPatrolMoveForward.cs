/// <summary>
/// AI前线移动
/// </summary>
public class AIStartPatrolMoveForward : AIBTActionNode
{
    public AIStartPatrolMoveForward(BTPrecondition precondition = null) : base(precondition) { }

    /// <summary>
    /// Returns Running while a spell is active and forbids moving; otherwise starts the patrol move
    /// and ends.
    /// </summary>
    protected override BTResult Execute()
    {
        {
            if (_agent.Spell.IsSpell() && !_agent.Spell.CanMove())
            {
                return AIBTNode.BTResult.Running;
            }
        }
        _agent.PatrolMove();
        return AIBTNode.BTResult.Ended;
    }
}

public class AIPatrolMoveForward : AIBTActionNode
{
    public AIPatrolMoveForward(BTPrecondition precondition = null) : base(precondition) { }

    /// <summary>
    /// Same spell check, then moves toward Date.TargetPosition and returns Running on every path,
    /// so this node never ends by itself.
    /// </summary>
    protected override BTResult Execute()
    {

        {
            if (_agent.Spell.IsSpell() && !_agent.Spell.CanMove())
            {
                return AIBTNode.BTResult.Running;
            }
        }
            _agent.MoveTo(_agent.Date.TargetPosition);
        return AIBTNode.BTResult.Running;
    }
}
