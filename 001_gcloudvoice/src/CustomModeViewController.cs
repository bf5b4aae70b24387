/// <summary>
/// Handles the custom-room window by subscribing to its eleven events and turning most of them
/// straight back into window calls: adding, moving and removing AI or players, closing the room
/// panel, resetting on start and filling a room list. Exiting the room mode goes through the hall
/// manager to the match mode.
/// </summary>
public class CustomModeViewController : ViewController
{
    public UICustomModeWindow WindowScript
    {
        get
        {
            return GetScript<UICustomModeWindow>();
        }
    }
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_CustomMode;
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
    /// <summary>
    /// base.RegisterEventCallback is not called here; every += has a matching -= in
    /// UnregisterAllCallback, and the two lists must stay in step, or a handler left subscribed
    /// would be added again on the next registration and run twice.
    /// </summary>
    protected override void RegisterEventCallback()
    {
        WindowScript.OnStartGameCallback += _OnStartGameCallback;
        WindowScript.OnBtnAddRoomCallback += _OnBtnAddRoomCallback;
        WindowScript.OnBtnLookRoomCallback += _OnBtnLookRoomCallback;
        WindowScript.OnRoomItemCallback += _OnRoomItemCallback;
        WindowScript.OnRoomSelectCallback += _OnRoomSelectCallback;
        WindowScript.OnExitRoomModelCallback += _OnExitRoomModelCallback;
        WindowScript.OnAddAIBtnClickCallback += _OnAddAIBtnClickCallback;
        WindowScript.OnPlayerInfoCallback += _OnPlayerInfoCallback;
        WindowScript.OnPlayerQuitCallback += _OnPlayerQuitCallback;
        WindowScript.OnPlayerMoveCallback += _OnPlayerMoveCallback;
        WindowScript.OnDelAICallback += _OnDelAICallback;
    }
    protected override void UnregisterAllCallback()
    {
        WindowScript.OnStartGameCallback -= _OnStartGameCallback;
        WindowScript.OnBtnAddRoomCallback -= _OnBtnAddRoomCallback;
        WindowScript.OnBtnLookRoomCallback -= _OnBtnLookRoomCallback;
        WindowScript.OnRoomItemCallback -= _OnRoomItemCallback;
        WindowScript.OnRoomSelectCallback -= _OnRoomSelectCallback;
        WindowScript.OnExitRoomModelCallback -= _OnExitRoomModelCallback;
        WindowScript.OnAddAIBtnClickCallback -= _OnAddAIBtnClickCallback;
        WindowScript.OnPlayerInfoCallback -= _OnPlayerInfoCallback;
        WindowScript.OnPlayerQuitCallback -= _OnPlayerQuitCallback;
        WindowScript.OnPlayerMoveCallback -= _OnPlayerMoveCallback;
        WindowScript.OnDelAICallback -= _OnDelAICallback;
    }

    private void _OnBtnAddRoomCallback()
    {

    }
    private void _OnRoomItemCallback(int roomID)
    {

    }
    private void _OnRoomSelectCallback()
    {
        WindowScript.CloseRoomPanel();
    }
    private void _OnBtnLookRoomCallback()
    {
        // Builds the room list from the three fixed values 1, 2 and 3 and hands it to the window
        // to create room items.
        System.Collections.Generic.List<int> dataList = new System.Collections.Generic.List<int>();
        dataList.Add(1);
        dataList.Add(2);
        dataList.Add(3);

        WindowScript.AddRoomItem(dataList);
    }
    private void _OnStartGameCallback()
    {
        // Starting the game only calls the window's Rest method.
        WindowScript.Rest();
    }
    private void _OnExitRoomModelCallback()
    {
        ViewControllerManager.ViewHallManager.EnterMatchModel();
    }

    /// <summary>
    /// isTop is passed through unchanged; the window decides what it means.
    /// </summary>
    private void _OnAddAIBtnClickCallback(bool isTop)
    {
        WindowScript.AddAI(isTop);
    }
    private void _OnPlayerInfoCallback(int idx)
    {
    }
    private void _OnPlayerQuitCallback(int idx)
    {
        WindowScript.DelPlayer(idx);
    }
    /// <summary>
    /// Both indices go to the window unchecked.
    /// </summary>
    private void _OnPlayerMoveCallback(int fromIndex, int toIndex)
    {
        WindowScript.MovePlayer(fromIndex, toIndex);
    }
    private void _OnDelAICallback(int idx)
    {
        WindowScript.DelAI(idx);
    }
}
