/// <summary>
/// Opens the daily sign-in window, filling it from the sealed-database accumulative login activity
/// named by the player's login activity template, and asks the player center to take the login
/// reward when the window closes.
/// </summary>
public class DailySignViewController : ViewController
{
    public UIDailySignWindow WindowScript
    {
        get
        {
            return GetScript<UIDailySignWindow>();
        }
    }
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_DailySign;
        return base.Start();
    }
    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        Init();
    }
    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        PlayerCenterInvoker.TakeLoginReward(Player.Instance);
    }

    private void Init()
    {
        uint activityID = (uint)Player.Instance.Property.LoginActivityProperty.Template;
        AccumulativeLoginActivityStruct login = ViSealedDB<AccumulativeLoginActivityStruct>.Data(activityID);
        // A missing activity record leaves the window unfilled but still open.
        if (login == null)
        {
            return;
        }
        WindowScript.SetActivityTime(login.Name);
        WindowScript.Init(ref login);
    }
}
