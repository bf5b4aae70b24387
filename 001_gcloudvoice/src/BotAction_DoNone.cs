/// <summary>
/// Weight-1000 action for the StartMatch state with no start delay; its only timer is a restart
/// span of 10 × Static_func.Time_Fen, which leads to OnResartClient.
/// </summary>
public class BotAction_DoNone : BotActionBase
{

	public BotAction_DoNone()
	{
	}

	protected override void OnInitialize()
	{
		weight = 1000;
		activeStateMask = ClientRobotStateManager.State_StartMatch.iMask;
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

	public override void OnEnd()
	{
		base.OnEnd();
	}
}
