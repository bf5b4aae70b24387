/// <summary>
/// Keeps the top bar of currencies and status up to date. On open it writes the three current
/// currency values into the window and attaches a callback to each, so a later change repaints only
/// that value. It also starts a one-second timer for FPS, ping and battery. On close the three
/// callbacks are ended and the timer is detached. The back button returns to the previous hall
/// window.
/// </summary>
public class TopMoneyViewController : ViewController
{
    #region 窗体特性
    public UITopMoneyWindow WindowScript
    {
        get
        {
            return GetScript<UITopMoneyWindow>();
        }
    }

    /// <summary>
    /// Write-only; when no window script is available, the value is dropped rather than stored for
    /// later.
    /// </summary>
    public bool CloseBtnActive 
    { 
        set
        {
            if (WindowScript != null)
            {
                WindowScript.SetCloseBtnActive(value);
            }
        }
    }
    #endregion

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_TopMoney;

        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        // Each currency is drawn once before its callback is attached, so the bar shows a value
        // before any change arrives.
        WindowScript.SetJinBi((long)Player.Instance.Property.JinBi);
        Player.Instance.Property.JinBi.CallbackList.Attach(_jinBiCallback, _OnJinBiUpdated);

        WindowScript.SetZuanShi((long)Player.Instance.Property.ZuanShi);
        Player.Instance.Property.ZuanShi.CallbackList.Attach(_zuanShiCallback, _OnZuanShiUpdated);

        WindowScript.SetDianQuan((long)Player.Instance.Property.DianQuan);
        Player.Instance.Property.DianQuan.CallbackList.Attach(_dianQuanCallback, _OnDianQuanUpdated);

        _timer.SetSpan(1000);
        _timer.Attach(_UpdateNetBatteryState);
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();

        _jinBiCallback.End();
        _zuanShiCallback.End();
        _dianQuanCallback.End();

        _timer.Detach();
    }	
	protected override void RegisterEventCallback()
	{
		base.RegisterEventCallback();

		WindowScript.OnReturnLastCallback += _OnReturnLastCallback;
	}
	protected override void UnregisterAllCallback()
	{
		base.UnregisterAllCallback();

		WindowScript.OnReturnLastCallback -= _OnReturnLastCallback;
	}


    #region Function
    private void _OnReturnLastCallback()
    {
        ViewControllerManager.ViewHallManager.ReturnLastWindows();
    }

    private void _OnJinBiUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        WindowScript.SetJinBi((long)Player.Instance.Property.JinBi);
    }

    private void _OnZuanShiUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        WindowScript.SetZuanShi((long)Player.Instance.Property.ZuanShi);
    }

    private void _OnDianQuanUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        WindowScript.SetDianQuan((long)Player.Instance.Property.DianQuan);
    }
    private void _UpdateNetBatteryState(int deltaTime)
    {
        //fps
        string fomatFps = "FPS:" + GameApplication.Instance.FPS.ToString(".0");
        WindowScript.SetFps(fomatFps);

        //ping
        WindowScript.SetPing(GameApplication.Instance.CellPing);

        //Battery
        int batteryLevel = GetBatteryLevel();
        WindowScript.UpdateBatteryValue(batteryLevel);
    }

    private int GetBatteryLevel()
    {
        int batteryLevel = 0;

        // The level comes straight from the Android plugin, so the initial 0 is always
        // overwritten.
        batteryLevel = AndroidPluginAssistent.GetBattery();
        

        return batteryLevel;
    }

    #endregion

    #region member field

    /// <summary>
    /// Each currency has its own callback handle so PrepareForClose can end each one.
    /// </summary>
    VisualAsynCallback<ViReceiveDataNode, object> _jinBiCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
    VisualAsynCallback<ViReceiveDataNode, object> _zuanShiCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
    VisualAsynCallback<ViReceiveDataNode, object> _dianQuanCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
    AppLodTickNode _timer = new AppLodTickNode();
    #endregion
}
