/// <summary>
/// Shows the fight score window: on open it draws the heroes' fight data at once and then redraws
/// it on a timer with span 1000, which is detached on close.
/// </summary>
public class FightScoreViewController : ViewController
{
    public UIFightScoreWindow WindowScript
    {
        get
        {
            return GetScript<UIFightScoreWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_FightScore;
        return base.Start();
    }
    VisualLodTickNode _timer = new VisualLodTickNode();
    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        // Called directly with 0 so the window is filled before the first tick.
        UpdateFightScore(0);
        _timer.SetSpan(1000);
        _timer.Attach(UpdateFightScore);
    }
    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        _timer.Detach();
    }
    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
    }
    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
    }

    private void UpdateFightScore(int deltaTime)
    {
        // Without a local player the update is skipped and the window keeps its last data.
        if (PlayerController.Instance.Player == null)
        {
            return;
        }
        WindowScript.UpdateFightDate(EntityManage.Instance.Heros);
    }
}
