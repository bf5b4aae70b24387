/// <summary>
/// Weight-5000 action for the InFighting state that drives the player's hero through a
/// HeroAIController. The controller is built and activated only in the start-delay callback (span
/// 15000), and only if none exists yet; until then GetPrintStr reports "wait start". OnEnd
/// deactivates and drops the controller. It adds one to the bot's gameCnt only when a controller
/// had been created. The restart span is 120 × Static_func.Time_Fen.
/// </summary>
public class BotAction_InMap : BotActionBase
{
	HeroAIController _heroAIController;

	public BotAction_InMap()
	{
	}

	public HeroAIController heroAIController
	{
		get { return _heroAIController; }
	}

	protected override void OnInitialize()
	{
		weight = 5000;
		activeStateMask = ClientRobotStateManager.State_InFighting.iMask;
		delayStartTime = 15000;
		RestartTime = 120 * Static_func.Time_Fen;
	}

	public override string GetPrintStr()
	{
		if (heroAIController == null)
		{
			return "wait start";
		}
		else
		{
			return heroAIController.CurrentActionStr();
		}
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
		if (_heroAIController == null)
		{
		   
            _heroAIController = new HeroAIController(PlayerController.Instance.Player,false);
			_heroAIController.Active();
		}
	}

	public override void OnEnd()
	{
		if (_heroAIController != null)
		{
			_heroAIController.DeActive();
			_heroAIController = null;
			_botController.gameCnt++;
		}

		base.OnEnd();
	}
}
