/*
 * Runs the login window. On open it fills the server list from the server config table, starts the
 * Facebook manager and shows the app and resource versions. A login click stores the chosen server
 * and user name in PlayerPrefs, points the network manager at that server and logs in with a query
 * string. The Facebook buttons forward to the Facebook manager, whose name and icon results are
 * shown in the window.
 */
using UnityEngine;

public class LoginViewController : ViewController
{
    int _defaultSeverId = 0;
    string _defaultName = string.Empty;

    public UILoginWindow WindowScript
    { 
        get { return GetScript<UILoginWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Login;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        WindowScript.Init();

		SetServerList();
		InitFacebook();

        WindowScript.SetVersion(ResourceUpdate.AppVersion.APP_VERSION,ResourceUpdate.AppVersion.RES_VERSION);

        base.PrepareWhenOpen();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnLoginCallback += _OnLoginCallback;
		WindowScript.OnFaceBookLoginCallback += _OnFaceBookLoginCallback;
		WindowScript.OnFaceBookLogoutCallback += _OnFaceBookLogoutCallback;

		FaceBookManager.Instace.OnLoginCallback += _OnFBLoginCallback;
        FaceBookManager.Instace.OnGetNameCallback += _OnGetNameCallback;
        FaceBookManager.Instace.OnGetMeIconCallback += _OnGetMeIconCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();

        WindowScript.OnLoginCallback -= _OnLoginCallback;
		WindowScript.OnFaceBookLoginCallback -= _OnFaceBookLoginCallback;
		WindowScript.OnFaceBookLogoutCallback -= _OnFaceBookLogoutCallback;

		FaceBookManager.Instace.OnLoginCallback -= _OnFBLoginCallback;

        FaceBookManager.Instace.OnGetNameCallback -= _OnGetNameCallback;
        FaceBookManager.Instace.OnGetMeIconCallback -= _OnGetMeIconCallback;
    }

    void SetServerList()
    {
        for (int i = 0; i < ViSealedDB<ServerConfigViewStruct>.Array.Count; i++)
        {
			ServerConfigViewStruct server = ViSealedDB<ServerConfigViewStruct>.Array[i];
            // Null rows and rows with ID 0 are left out, so 0 never appears as a listed server and
            // can mean no choice in _OnLoginCallback.
            if (server == null || server.ID == 0)
            {
                continue;
            }

            WindowScript.AddServerList(server.ID, server.Name);
        }
    }

    void _OnLoginCallback(int serverID)
    {
        // No server chosen in the list: the default server 10.
        if (serverID == 0)
        {
            serverID = 10;
        }
        string userName = WindowScript.LoginInput.value;
        // For user abc and server 0 this gives ?userName=abc&serverId=10&isAdult=1.
        string param = "?userName=" + userName + "&serverId=" + serverID + "&isAdult=1";

        PlayerPrefs.SetInt("ServerId",serverID);
        PlayerPrefs.SetString("PlayerName", userName);
        // The network manager is set to the server before LoginToBase sends the query.
        NetManager.Instance.Init(serverID);
        NetManager.Instance.LoginToBase(param);
    }


    void InitFacebook()
    {
        FaceBookManager.Instace.Init();
    }

    void _OnFaceBookLoginCallback(int serverID)
    {
        // The server ID passed by the window is not used here.
        FaceBookManager.Instace.Login();
    }

    void _OnFaceBookLogoutCallback()
    {
        FaceBookManager.Instace.LogOut();
    }

    void _OnFBLoginCallback(string userID, string token)
    {
        Debug.Log(userID);
    }

    void _OnGetNameCallback(string name)
    {
        WindowScript.SetName(name);
    }

    void _OnGetMeIconCallback(Texture icon)
    {
        WindowScript.SetIcon(icon);
    }
}
