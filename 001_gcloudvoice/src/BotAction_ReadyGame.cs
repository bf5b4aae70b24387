/// <summary>
/// Weight-8000 action for the SelectHero state; its start-delay callback, with span 2000, calls
/// Static_func.ReadyGame, and its restart span is 10 × Static_func.Time_Fen.
/// </summary>
public class BotAction_ReadyGame : BotActionBase
{

	public BotAction_ReadyGame()
	{
	}

	protected override void OnInitialize()
	{
		weight = 8000;
		activeStateMask = ClientRobotStateManager.State_SelectHero.iMask;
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
		Static_func.ReadyGame();
	}

	public override void OnEnd()
	{
		base.OnEnd();
	}
}
