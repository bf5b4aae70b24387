/// <summary>
/// Weight-3000 action for the OnInputName state; its start-delay callback, with span 2000, calls
/// Static_func.inputName, and its restart span is 5 × Static_func.Time_Fen.
/// </summary>
public class BotAction_InputName : BotActionBase
{

	public BotAction_InputName()
	{
	}

	protected override void OnInitialize()
	{
		weight = 3000;
		activeStateMask = ClientRobotStateManager.State_OnInputName.iMask;
		delayStartTime = 2000;
		RestartTime = 5 * Static_func.Time_Fen;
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
		Static_func.inputName();
	}

	public override void OnEnd()
	{
		base.OnEnd();
	}
}
