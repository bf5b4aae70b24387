/// <summary>
/// Weight-2000 action for the OnLoginPre state whose start-delay callback, with span 2000, logs in
/// with the controller's LoginUserName and LoginServerIdx. When ViewControllerManager.HasCommand
/// reports "-bot", autoLogin is turned off and the callback does nothing. The restart span is 10 ×
/// Static_func.Time_Fen.
/// </summary>
public class BotAction_Login : BotActionBase
{

	public bool autoLogin = true;

	public BotAction_Login()
	{
	}

	protected override void OnInitialize()
	{
		weight = 2000;
		activeStateMask = ClientRobotStateManager.State_OnLoginPre.iMask;
		delayStartTime = 2000;
		if (ViewControllerManager.HasCommand("-bot"))
			autoLogin = false;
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
		if (autoLogin)
			Static_func.LoginFunc(_botController.LoginUserName, _botController.LoginServerIdx);
	}

	public override void OnEnd()
	{
		base.OnEnd();
	}
}
