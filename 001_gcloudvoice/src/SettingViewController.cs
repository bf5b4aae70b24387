/// <summary>
/// Controls the settings window: Start names its window resource, and the exit button is its only
/// wired control, attached and detached alongside the base callback registration.
/// </summary>
public class SettingViewController : ViewController
{
    #region 窗体特性

    public UISettingWindow WindowScript
    {
        get
        {
            return GetScript<UISettingWindow>();
        }
    }
    #endregion

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Setting;
        return base.Start();
    }
    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
    }
    protected override void PrepareForClose()
    {
        base.PrepareForClose();
    }	
	protected override void RegisterEventCallback()
	{
		base.RegisterEventCallback();

		WindowScript.OnExitGameCallback += _OnExitGameCallback;
	}
	protected override void UnregisterAllCallback()
	{
		base.UnregisterAllCallback();

		WindowScript.OnExitGameCallback -= _OnExitGameCallback;
	}


    #region Function

    private void _OnExitGameCallback()
    {
        // Exit ends the game through the game view manager, passing GameCrash as the reason.
        ViewControllerManager.ViewGameManager.OnGameOver(GameOverReason.GameCrash);
    }

    #endregion

}
