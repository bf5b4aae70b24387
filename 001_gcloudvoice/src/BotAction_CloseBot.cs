/// <summary>
/// Highest-weight action (999999999) that disables itself during initialization, so
/// BotController.Reset skips it until EnableBot becomes true; its OnStartTime does nothing.
/// </summary>
public class BotAction_CloseBot : BotActionBase
{
	public BotAction_CloseBot()
	{
	}

	protected override void OnInitialize()
	{
		weight = 999999999;
		EnableBot = false;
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
	}

	public override void OnEnd()
	{
		base.OnEnd();
	}
}
