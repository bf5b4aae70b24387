/*
 * Drives the guild window: it attaches seven window events in RegisterEventCallback and removes
 * the same seven in UnregisterAllCallback. Opening the create panel switches the panel state and
 * initialises the panel. Confirming creation reads the entered data, logs it and switches to the
 * have-guild state. The exit button asks for confirmation through a global message box.
 */
using UnityEngine;

public class SociatyViewController : ViewController
{
    #region 窗体特性

    public UISociatyWindow WindowScript
    {
        get
        {
            return GetScript<UISociatyWindow>();
        }
    }
    #endregion

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Sociaty;
        return base.Start();
    }
    
    protected override void RegisterEventCallback()
	{
		base.RegisterEventCallback();

		// Each += here has a matching -= in UnregisterAllCallback; a new event needs both, or its
		// handler stays attached to the window.
		WindowScript.OnOpenCreateSociatyCallback += _OnOpenCreateSociatyCallback;
		WindowScript.OnCreateSociatyCallback += _OnCreateSociatyCallback;
		WindowScript.OnExitSociatyCallback += _OnExitSociatyCallback;
		WindowScript.OnApplyInviteMemberCallback += _OnApplyInviteMemberCallback;
		WindowScript.OnCancelInviteMemberCallback += _OnCancelInviteMemberCallback;
		WindowScript.OnModifySocityDataCallback += _OnModifySocityDataCallback;

		WindowScript.OnSendSociatyMsgCallback += _OnSendSociatyMsgCallback;
	}

	protected override void UnregisterAllCallback()
	{
		base.UnregisterAllCallback();

		WindowScript.OnOpenCreateSociatyCallback -= _OnOpenCreateSociatyCallback;
		WindowScript.OnCreateSociatyCallback -= _OnCreateSociatyCallback;
		WindowScript.OnExitSociatyCallback -= _OnExitSociatyCallback;
		WindowScript.OnApplyInviteMemberCallback -= _OnApplyInviteMemberCallback;
		WindowScript.OnCancelInviteMemberCallback -= _OnCancelInviteMemberCallback;
		WindowScript.OnModifySocityDataCallback -= _OnModifySocityDataCallback;

		WindowScript.OnSendSociatyMsgCallback -= _OnSendSociatyMsgCallback;
	}


    #region Function 

    void _OnOpenCreateSociatyCallback()
    {
        WindowScript.SociatyPanel.SetSociatyPanelState(SociatyPanelState.CreateSociaty);

        // The create panel is initialised with the value 1000 every time it is opened.
        WindowScript.SociatyPanel.InitCreateSociatyPanel(1000);
    }

    void _OnCreateSociatyCallback()
    {
        UIModifySociatyStruct sData = WindowScript.SociatyPanel.GetCreateSociatyData();

        // The entered title, logo and tip are only logged here; the panel then switches to
        // HaveSociaty.
        Debug.Log(sData.Title + sData.Logo + sData.Tip);

        WindowScript.SociatyPanel.SetSociatyPanelState(SociatyPanelState.HaveSociaty);
    }
    void _OnExitSociatyCallback()
    {
        // ApplyExitSociaty and CancelExitSociaty are wrapped with Callback.Make and passed as the
        // message box's two callbacks.
        ViewControllerManager.ViewGlobalManager.ShowMessageBox(GameString.FOMAT_TiXing, GameString.FOMAT_TuiChuGongHui,
                                                               Callback.Make(ApplyExitSociaty),
                                                               Callback.Make(CancelExitSociaty));
    }

    void ApplyExitSociaty()
    {

    }

    void CancelExitSociaty()
    {

    }

    void _OnApplyInviteMemberCallback(ushort idx)
    {
    }

    void _OnCancelInviteMemberCallback(ushort idx)
    {
    }

    void _OnModifySocityDataCallback(UIModifySociatyStruct data)
    {
    }

    void _OnSendSociatyMsgCallback(string str)
    {
    }
    #endregion
}
