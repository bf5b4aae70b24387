/*
 * Runs the match accept window. On open it starts a ten-step countdown, fills the window from the
 * room's faction and member counts and ready list, and attaches a callback that redraws the ready
 * marks when that list changes. Accept sends state 1 for the room's game ID and stops the
 * countdown; cancel, or the countdown reaching 0, sends state 0 and closes the window. The match
 * ready robot state is added when the countdown starts and removed on accept or cancel.
 */
using UnityEngine;

/// <summary>
/// 匹配视图控制器
/// </summary>
public class MatchViewController : ViewController
{
	VisualAsynCallback<ViReceiveDataNode,object> _matchListUpdatedCallback = new VisualAsynCallback<ViReceiveDataNode,object>();

    private AppLodTickNode _timer = new AppLodTickNode();
    /// <summary>
    /// 当前时间用来刷新
    /// </summary>
    int _currentTime;

    public UIMatchWindow WindowScript
    {
        get { return GetScript<UIMatchWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Match;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        //初始化时间显示
        StartMatchTime();



        var readyList = GameRoom.Instance.Property.MatchReadyList;
        WindowScript.Init((int)GameRoom.Instance.Property.MatchFactionCount, (int)GameRoom.Instance.Property.MatchMemberCount, readyList);
		GameRoom.Instance.Property.MatchReadyList.CallbackList.Attach(_matchListUpdatedCallback, _OnMatchListUpdated);
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        _timer.Detach();

		// Ending the callback stops ready list redraws once the window is closed.
		this._matchListUpdatedCallback.End();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();

        WindowScript.OnAcceptClickCallback += _OnAcceptClickCallback;
        WindowScript.OnCancelClickCallback += _OnCancelClickCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();

        WindowScript.OnAcceptClickCallback -= _OnAcceptClickCallback;
        WindowScript.OnCancelClickCallback -= _OnCancelClickCallback;
    }

    #region Callback
	void _OnMatchListUpdated(uint eventID,ViReceiveDataNode node,object oldValue)
	{
		UpdateMatchReadyList();
	}

	private void UpdateMatchReadyList()
	{
		int number = 0;
		// Each entry whose Ready is 1 marks its slot and is counted: with 3 of 4 ready the window
		// shows 3 out of 4.
		int maxnumber = GameRoom.Instance.Property.MatchReadyList.Count;
		for(int index = 0 ;index<maxnumber; index++)
		{
			var matchInfo = GameRoom.Instance.Property.MatchReadyList[index].Property as ReceiveDataSpaceMatchReadyProperty;
		
			bool isReady = matchInfo.Ready == 1;
			
			WindowScript.SetMatchPlayerState(index, isReady);
			if (isReady)
			{
				number++;
			}
		}

		WindowScript.SetAcceptPlayerCount(number, maxnumber);
	}

    #endregion Callback

    #region Timer

    private void StartMatchTime() 
    {
        // Starting at 10 with a span of 1000, the label shows 10 and then drops by one per tick,
        // so the tenth tick reaches 0 and cancels.
        _currentTime = 10;
        WindowScript.SetTimeLabel(_currentTime);
        _timer.SetSpan(1000);
        _timer.Attach(_UpdateLabelTimer);

        ClientRobotStateManager.AddState(ClientRobotStateManager.State_MatchReady);
    }


    void _OnAcceptClickCallback()
    {
        PlayerCenterInvoker.SetMatchMemberState(Player.Instance, (ulong)GameRoom.Instance.Property.GameID, 1);
        // Accept stops only the countdown; the window stays open and the ready list keeps
        // refreshing.
        _timer.Detach();
        ClientRobotStateManager.DelState(ClientRobotStateManager.State_MatchReady);
    }

    void _OnCancelClickCallback()
    { 
		PlayerCenterInvoker.SetMatchMemberState(Player.Instance, (ulong)GameRoom.Instance.Property.GameID, 0);
        Close();
        ClientRobotStateManager.DelState(ClientRobotStateManager.State_MatchReady);
    }

    void _UpdateLabelTimer(int deltaTime)
    {
        _currentTime--;
        WindowScript.SetTimeLabel(_currentTime);

        // Reaching exactly 0 triggers the cancel, and the timer is detached so no later tick takes
        // the count below 0.
        if(_currentTime == 0)
        {
            _OnCancelClickCallback();
            _timer.Detach(); 
        }
    }

    #endregion
}
