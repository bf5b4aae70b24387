/// <summary>
/// Opens the battle result window when a game ends: OnGameOver stores the winning faction and opens
/// the window, PrepareWhenOpen hands that faction to the window script, and the window's exit event
/// leads to ViewControllerManager.ExitGame.
/// </summary>
public class BattleResultViewController : ViewController
{
    public UIBattleResultWindow WindowScript
    {
        get
        {
            return GetScript<UIBattleResultWindow>();
        }
    }
    //胜利开启面板类型
    private int _winFaction;


    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_BattleResult;
        return base.Start();
    }
    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        WindowScript.SetFactionWin(_winFaction);
    }
    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnExitBattleCallback += _OnExitBattleCallback;
    }
    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnExitBattleCallback -= _OnExitBattleCallback;
    }


    //开启面板
    public void OnGameOver(int winFaction)
    {
        // Set before Open() so the faction is already stored when PrepareWhenOpen passes it to the
        // window.
        _winFaction = winFaction;
        Open();
    }

    //退出游戏
    private void _OnExitBattleCallback()
    {
        ViewControllerManager.ExitGame();
    }
}
