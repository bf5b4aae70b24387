/// <summary>
/// Action node that sets the agent to AIStateMode.Wait and reports Running on every execution.
/// </summary>
public class AIStand : AIBTActionNode
{
    public AIStand(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        this._agent.ChangeAIState(AIStateMode.Wait);
        return BTResult.Running;
    }
}
