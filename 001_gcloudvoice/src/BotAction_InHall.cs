/// <summary>
/// Weight-4000 action for the InHall state; its start-delay callback, with span 2000, calls
/// Static_func.StartPartyMatchMatching, and its restart span is 60 × Static_func.Time_Fen.
/// </summary>
public class BotAction_InHall : BotActionBase
{

	public BotAction_InHall()
	{
	}

	protected override void OnInitialize()
	{
		weight = 4000;
		activeStateMask = ClientRobotStateManager.State_InHall.iMask;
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
      Static_func.StartPartyMatchMatching();
	}

	public override void OnEnd()
	{
		base.OnEnd();
	}
}
