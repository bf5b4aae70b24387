/// <summary>
/// Weight-6000 action for the MatchReady state; its start-delay callback, with span 2000, calls
/// Static_func.SetMatchStateTrue, and its restart span is 60 × Static_func.Time_Fen.
/// </summary>
public class BotAction_WaitToStart : BotActionBase
{

	public BotAction_WaitToStart()
	{
	}

	protected override void OnInitialize()
	{
		weight = 6000;
		activeStateMask = ClientRobotStateManager.State_MatchReady.iMask;
		delayStartTime = 2000;
		RestartTime = 60 * Static_func.Time_Fen;
	}

	public override void OnReset()
	{
		base.OnReset();
	}

	public override bool Reset(int iWeight)
	{
		return true;
	}

	public override void OnStart()
	{
		base.OnStart();
	}

	public override void OnStartTime(int deltaTime)
	{
		Static_func.SetMatchStateTrue();
	}

	public override void OnEnd()
	{
		base.OnEnd();
	}
}
