/// <summary>
/// AI攻击结束
/// </summary>
class AIEndAttack : AIBTActionNode
{
    public AIEndAttack() : base() { }

    /// <summary>
    /// Returns Running while a cast is in progress so the attack is not cut short, then sets Wait.
    /// </summary>
    protected override BTResult Execute()
    {
        if (_agent.Spell.IsCasting())
        {
            return BTResult.Running;
        }
        _agent.ChangeAIState(AIStateMode.Wait);
        return BTResult.Ended;
    }

}
