/// <summary>
/// Weight-7000 action for the NeedToSelectHero state; its start-delay callback, with span 2000,
/// calls Static_func.SelectHero and then Static_func.ReadyGame in the same call, and its restart
/// span is 10 × Static_func.Time_Fen.
/// </summary>
public class BotAction_SelectHero : BotActionBase
{

	public BotAction_SelectHero()
	{
	}

	protected override void OnInitialize()
	{
		weight = 7000;
		activeStateMask = ClientRobotStateManager.State_NeedToSelectHero.iMask;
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
		Static_func.SelectHero();
		Static_func.ReadyGame();
	}

	public override void OnEnd()
	{
		base.OnEnd();
	}
}
