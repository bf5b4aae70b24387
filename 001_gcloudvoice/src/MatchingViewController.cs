/*
 * Shows the matching window: on open it resets the elapsed total, initializes the window with a
 * fixed predicted time and attaches a timer whose ticks add their delta to the total and display
 * it. The close button asks the server to end party matching, and closing the window detaches the
 * timer.
 */
using UnityEngine;

public class MatchingViewController : ViewController
{
	private int _allDeltaTime = 0;
	
    public UIMatchingWindow WindowScript
    {
        get { return GetScript<UIMatchingWindow>(); }
    }

	private AppLodTickNode _timer = new AppLodTickNode();

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Matching;
        return base.Start();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnCloseMatchingCallback += _OnCloseMatchingCallback;
        WindowScript.OnOpenHallCallback += _OnOpenHallCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnCloseMatchingCallback -= _OnCloseMatchingCallback;
        WindowScript.OnOpenHallCallback -= _OnOpenHallCallback;
    }

	protected override void PrepareWhenOpen()
	{
		base.PrepareWhenOpen();


        //set state
        MatchingState();
	}

	protected override void PrepareForClose()
	{
		base.PrepareForClose();

		_timer.Detach();
	}
    #region Calback

    void _OnCloseMatchingCallback()
    {
		//发送取消匹配的请求
        PlayerCenterInvoker.EndPartyMatchMatching(Player.Instance);
    }

    void _OnOpenHallCallback()
    {
       
    }
    #endregion

    #region State

    void MatchingState() 
    {
        // Reset on each open so the shown time starts from zero, not from the previous total.
        _allDeltaTime = 0;
        WindowScript.Init();
        WindowScript.UpdatePredictTime("100s");


        _timer.SetSpan(1000);
        _timer.Attach(UpdateTimer);
    }


    void UpdateTimer(int deltaTime) 
    {
		// The total is the sum of the deltas the timer passes, not a count of ticks.
		_allDeltaTime += deltaTime;

        WindowScript.UpdateMatchTime(_allDeltaTime);
    }

    #endregion
}
