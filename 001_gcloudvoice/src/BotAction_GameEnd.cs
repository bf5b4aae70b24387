/// <summary>
/// Weight-9000 action for the GameEnd state; its start-delay callback, with span 2000, calls
/// Static_func.ReturnToHall, and its restart span is 10 × Static_func.Time_Fen.
/// </summary>
public class BotAction_GameEnd : BotActionBase
{

	public BotAction_GameEnd()
	{
	}

	protected override void OnInitialize()
	{
		weight = 9000;
		activeStateMask = ClientRobotStateManager.State_GameEnd.iMask;
		delayStartTime = 2000;
		RestartTime = 10 * Static_func.Time_Fen;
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
		Static_func.ReturnToHall();
	}

	public override void OnEnd()
	{
		base.OnEnd();
	}
}
