/*
 * Manages the hall screens: it builds the hall view controllers, keeps a stack of window groups
 * for back navigation, and shows a message box for each new party-match invite. EnterHall adds the
 * InHall robot state, opens the daily sign window, the money bar, and the current mode's window
 * next to the friend panel. EnterHall then listens to the invite list; End ends that listener and
 * resets the invite count and window stack. OpenWindow and ReturnLastWindows share
 * _currentController and _stackController: opening replaces the visible group and pushes the old
 * group, and returning pops it back.
 */
using System.Collections.Generic;
using ClientCommon.Common;

public class HallViewControllerManager : ViewControllerManagerInterface
{
    /// <summary>
    /// Decides which window GetModelController returns; only the Enter*Model methods set it.
    /// </summary>
    private ModelType CurrentGameModel;
    private PlayGameViewController _playGameController;
    private CustomModeViewController _customModeController;
    private InviteFriendViewController _inviteFriendController;
    protected MiniChatViewController _miniChatController;
    private HeroShowViewController _heroShowController;
    private GetHeroViewController _getHeroController;
    private RewardBoxViewController _rewardBoxController;
    private ModifyInfoViewController _modifyInfoController;
    private GameGuideViewController _gameGuideController;
    private TopMoneyViewController _topMoneyController;
    private DailySignViewController _dailySignController;
    private MatchingViewController _matchingController;
    private MatchViewController _matchController;


    protected HeroCollectViewController _heroCollectController;
    protected SociatyViewController _friendController;
    protected MarketViewController _marketController;
    protected PersonalInfoViewController _personalInfoController;
    protected HeroRunesViewController _heroRunesController;
    protected EditItemViewController _editItemController;
    protected DailyTaskViewController _dailyTaskController;
    protected EmailViewController _emailController;
    protected GameAccountViewController _gameAccountController;
    protected WatchVedioViewController _watchVedioController;

    private VisualAsynCallback<ViReceiveDataNode, object> _inviteListCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
    /// <summary>
    /// The number of invite-list entries that have already had a message box; new boxes start at
    /// this index.
    /// </summary>
    private int _shownInviteCount;
    /// <summary>
    /// The controllers opened together by the last OpenWindow call.
    /// </summary>
    private List<ViewController> _currentController = new List<ViewController>();
    /// <summary>
    /// Earlier window groups, the most recent on top; its size decides whether the top bar's back
    /// button is active.
    /// </summary>
    private Stack<ViewController[]> _stackController = new Stack<ViewController[]>();

    public void EnterHall()
    {
        // Adds the InHall robot state, which is the state mask BotAction_InHall is registered for.
        ClientRobotStateManager.AddState(ClientRobotStateManager.State_InHall);

        // The daily sign window opens only while IsDailySign reports false.
        if (!Player.Instance.IsDailySign())
        {
            _dailySignController.Open();
        }

        _topMoneyController.Open();
        OpenWindow(GetModelController(), _inviteFriendController); //来到游戏大厅后默认打开的界面

        // Each change to the invite list fires _OnInviteListUpdated, which shows only the invites
        // added since the last change.
        Player.Instance.Property.PartyMatchInviteList.CallbackList.Attach(_inviteListCallback, _OnInviteListUpdated);

        RealTimeChat.Start();
    }

    private void _OnInviteListUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        // Example: with two invites already shown and a list of four, boxes appear for entries 2
        // and 3 and the count becomes 4; if the list then shrinks to one entry, the loop runs zero
        // times and the count drops to 1.
        int nMax = Player.Instance.Property.PartyMatchInviteList.Count;
        // A message box is shown only for entries added since the last update. Its callbacks keep the
        // invite's party ID and answer the invite at the position it has when answered.
        for (ushort i = (ushort)_shownInviteCount; i < nMax; i++)
        {
            var partyInvitorProperty = (PartyInvitorProperty)Player.Instance.Property.PartyMatchInviteList[i].Property;
            string title = GameString.FOMAT_YaoQingTitle;
            string content = GameString.FOMAT_YaoQingText.Print(partyInvitorProperty.Leader.NameAlias);

            ViewControllerManager.ViewGlobalManager.ShowMessageBox(title, content, Callback.Make(OnAgreeInvite, partyInvitorProperty.PartyID),
                Callback.Make(OnDisagreeInvite, partyInvitorProperty.PartyID));
        }
        _shownInviteCount = nMax;
    }

    private void OnAgreeInvite(ulong partyID)
    {
        int idx = _GetInviteIndex(partyID);
        if (idx >= 0)
        {
            // Only a non-negative index reaches the ushort cast; an invite that has left the list
            // gets no answer.
            PlayerCenterInvoker.AgreePartyMatchInvite(Player.Instance, (ushort)idx);
        }
    }

    private void OnDisagreeInvite(ulong partyID)
    {
        int idx = _GetInviteIndex(partyID);
        if (idx >= 0)
        {
            // Uses the same lookup as OnAgreeInvite; an invite no longer in the list is ignored.
            PlayerCenterInvoker.DisagreePartyMatchInvite(Player.Instance, (ushort)idx);
        }
    }

    // The invite's position in the list now; -1 once it has left the list.
    private int _GetInviteIndex(ulong partyID)
    {
        return Player.Instance.Property.PartyMatchInviteList.Array.FindIndex(node => node.Property.PartyID.Value == partyID);
    }

    public void AddChatRecord(ref PlayerIdentificationProperty sayer, string content, bool isToSelf)
    {
        _inviteFriendController.AddChatRecord(ref sayer, content,isToSelf);
    }

    public void OpenHeroShow(uint heroID, List<uint> heroIdList)
    {
        // Fills the hero show window before it is opened as the new window group.
        _heroShowController.Show(heroID, heroIdList);
        OpenWindow(_heroShowController);
    }

    public void OpenGetHero(UIDelegate.Dele<int> applyDele)
    {
        _getHeroController.Show(applyDele);
    }

    public void UpdateMatchMember()
    {
        _playGameController.UpdateMatchMember();
        _inviteFriendController.UpdateMatchMember();
    }

    public void OpenFriendWindow()
    {
        _inviteFriendController.ShowFriends();
    }

    public void UpdateMatchState()
    {
        _playGameController.UpdateMatchState();

        // Only Matching and WaitMatch change the matching window; other states leave it as it is.
        var state = (PlayGameState)PartyMatch.Instance.Property.Matching.Value;
        switch (state)
        {
            case PlayGameState.Matching:
                _matchingController.Open();
                break;
            case PlayGameState.WaitMatch:
                _matchingController.Close();
                break;
        }
    }

    private ViewController GetModelController()
    {
        // Falls back to the play-game window for any mode not listed below.
        ViewController con = _playGameController;
        switch (CurrentGameModel)
        {
            case ModelType.MatchModel:
                con = _playGameController;
                break;
            case ModelType.RoomModel:
                con = _customModeController;
                break;
            case ModelType.GuideModel:
                con = _gameGuideController;
                break;
        }
        return con;
    }

    public void EnterMatchModel()
    {
        CurrentGameModel = ModelType.MatchModel;
        // Match mode closes both other mode windows before it opens the play-game window.
        _customModeController.Close();
        _gameGuideController.Close();
        _playGameController.Open();
    }

    public void EnterRoomModel()
    {
        CurrentGameModel = ModelType.RoomModel;
        _playGameController.Close();
        _customModeController.Open();
    }

    public void EnterGuideModel()
    {
        CurrentGameModel = ModelType.GuideModel;
        _playGameController.Close();
        _gameGuideController.Open();
    }

    public void OpenRewardBox(string title, string text, ItemStruct itemInfo, int count, Callback applyCallback = null)
    {
        _rewardBoxController.Show(title, text, itemInfo, count, applyCallback);
    }

    public void OpenRewardBox(string title, string text, List<ItemCountProperty> itemList, Callback applyCallback = null)
    {
        _rewardBoxController.Show(title, text, itemList, applyCallback);
    }

    public void OpenModifyWin(ModifyType modType, UIDelegate.Dele<string> logoDele = null)
    {
        _modifyInfoController.Show(modType, logoDele);
    }

    public void OpenMatchWin()
    {
        _matchController.Open();
    }

    public override ViewController Open(int idx)
    {
        // A null result is returned unchanged and does not touch the window stack.
        ViewController con = base.Open(idx);
        if (con == null)
        {
            return con;
        }
        OpenWindow(con);
        return con;
    }

    private void OpenWindow(params ViewController[] array)
    {
        // array is null only when a caller passes null explicitly; a call with no arguments gives
        // an empty array, which still closes and pushes the current group.
        if (array == null)
        {
            return;
        }

        // Closes the visible group and saves it as one stack entry, so ReturnLastWindows can
        // reopen the same set. Example: with play-game and invite-friend visible, opening hero
        // show pushes [play-game, invite-friend] and leaves only hero show in _currentController.
        if (_currentController.Count != 0)
        {
            ViewController[] tempController = new ViewController[_currentController.Count];
            for (int index = 0; index < _currentController.Count; index++)
            {
                ViewController con = _currentController[index];
                con.Close();
                tempController[index] = con;
            }
            _stackController.Push(tempController);
            _currentController.Clear();
        }
        
        for (int i = 0; i < array.Length; i++ )
        {
            ViewController con = array[i];
            con.Open();
            // A controller repeated in the arguments is opened again but recorded only once.
            if (!_currentController.Contains(con))
            {
                _currentController.Add(con);
            }
        }

        // The back button is active whenever at least one earlier group is on the stack.
        UpdateNavigationMenuState();
    }

    private void UpdateNavigationMenuState()
    {
        _topMoneyController.CloseBtnActive = _stackController.Count > 0;
    }

    public void ReturnLastWindows()
    {
        for (int i = 0; i < _currentController.Count; i++)
        {
            _currentController[i].Close();
        }
        // Clearing before OpenWindow keeps the popped group from being pushed back onto the stack.
        // Example: with one stacked group, that group is popped and reopened, the stack size
        // becomes 0 and the back button turns off.
        _currentController.Clear();

        if (_stackController.Count == 0)
        {
            // When nothing is stacked, the visible windows are closed and nothing reopens.
            return;
        }

        ViewController[] controllers = _stackController.Pop();
        OpenWindow(controllers);
        UpdateNavigationMenuState();
    }

    public override void End()
    {
        // Ends the invite-list callback and resets the count, so a later update shows invites
        // starting from index 0.
        _inviteListCallback.End();
        _shownInviteCount = 0;

        _stackController.Clear();
        _currentController.Clear();
        base.End();
    }

    public override void AllClose()
    {
        // Drops the window-group bookkeeping before base.AllClose runs.
        _stackController.Clear();
        _currentController.Clear();
        base.AllClose();
    }

    protected override void CreateAllViewControllers()
    {
        // Create
        _playGameController = this.CreateViewController<PlayGameViewController>(-1);
        _customModeController = this.CreateViewController<CustomModeViewController>(-1);
        _inviteFriendController = this.CreateViewController<InviteFriendViewController>(-1);
        _miniChatController = this.CreateViewController<MiniChatViewController>(-1);
        _heroShowController = this.CreateViewController<HeroShowViewController>(-1);
        _getHeroController = this.CreateViewController<GetHeroViewController>(-1);
        _rewardBoxController = this.CreateViewController<RewardBoxViewController>(-1);
        _modifyInfoController = this.CreateViewController<ModifyInfoViewController>(-1);
        _gameGuideController = this.CreateViewController<GameGuideViewController>(-1);
        _matchingController = this.CreateViewController<MatchingViewController>(-1);
        _topMoneyController = this.CreateViewController<TopMoneyViewController>(-1);
        _dailySignController = this.CreateViewController<DailySignViewController>(-1);
        _matchController = this.CreateViewController<MatchViewController>(-1);

        // The controllers below are created with indices 0 to 9; the overridden Open(idx) wraps
        // base.Open and records whatever it returns as the new window group.
        _heroCollectController = this.CreateViewController<HeroCollectViewController>(0);
        _friendController = this.CreateViewController<SociatyViewController>(1);
        _marketController = this.CreateViewController<MarketViewController>(2);
        _personalInfoController =
            this.CreateViewController<PersonalInfoViewController>(3);
        _heroRunesController = this.CreateViewController<HeroRunesViewController>(4);
        _editItemController = this.CreateViewController<EditItemViewController>(5);
        _dailyTaskController = this.CreateViewController<DailyTaskViewController>(6);
        _emailController = this.CreateViewController<EmailViewController>(7);
        _gameAccountController = this.CreateViewController<GameAccountViewController>(8);
        _watchVedioController = this.CreateViewController<WatchVedioViewController>(9);
    }
}
