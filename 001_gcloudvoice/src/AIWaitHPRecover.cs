/// <summary>
/// Action node that always reports Running and sets AIStateMode.Wait only once both HPPercent and
/// MPPercent reach ViFactor 95/100; below that it changes nothing.
/// </summary>
public class AIWaitHPRecover : AIBTActionNode
{
    public AIWaitHPRecover(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        ViFactor viFactor = new ViFactor(95L, 100L);
        if (this._agent.HPPercent >= viFactor && this._agent.MPPercent >= viFactor)
        {
            this._agent.ChangeAIState(AIStateMode.Wait);
        }
        return BTResult.Running;
    }
}
