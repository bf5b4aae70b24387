/*
 * Login screen that collects a player name and a server choice and reports the chosen server ID
 * through callbacks. Servers are added one by one; each is stored in _serverList as "id.name" text
 * and shown as a grid item. The selection is kept only as the ServerName label's text, so the
 * login handlers map it back to an ID by searching _serverList for that exact string. Init clears
 * both the grid and the dictionary, so it belongs before any AddServerList calls.
 */
using UnityEngine;
using System.Collections.Generic;

public class UILoginWindow : UIBaseWindow
{
    public UIDelegate.Dele<int> OnLoginCallback;
    public UIDelegate.Dele<int> OnFaceBookLoginCallback;
    public UIDelegate.Dele OnFaceBookLogoutCallback;

    public UITexture SelfIcon;
    public UILabel SelfName;
    public GameObject SeverItemTemplate;
    public UIInput LoginInput;
    public UILabel ServerName;
    public GameObject ServerPanel;
    public UIGrid ServerGrid;
    public UILabel App_VERSION;
    public UILabel Res_VERSION;

    /// <summary>
    /// Server ID to displayed text; for example, 3 and "Asia" become "3.Asia".
    /// </summary>
    Dictionary<int, string> _serverList = new Dictionary<int, string>();
    public void Init( )
    {
        UIHelp.UpdateObjectVisible(ServerPanel, false);
        NGUITools.DestroyChildren(ServerGrid.transform);
        _serverList.Clear();
    }

    public void SetIcon(Texture icon)
    {
        SelfIcon.mainTexture = icon ;
    }
    
    public void SetName(string name)
    {
        SelfName.text = name;
    }

    public void SetVersion(ResourceUpdate.AppVersion app, ResourceUpdate.AppVersion res)
    {
        if (app != null && res != null)
        {
            App_VERSION.text = "app:" + app;
            Res_VERSION.text = "res:" + res;
        }
    }
    public void  AddServerList( int id , string serverName)
    {
        // Adding an ID that already exists overwrites its text but still creates another grid
        // item.
        string servername = id.ToString() + "." + serverName;

        _serverList[id] = servername;

        GameObject cell = UnityAssisstant.InstantiateAsChild(SeverItemTemplate, ServerGrid.transform);
        UILabel label = cell.GetComponentInChildren<UILabel>();
        label.text = servername;
    }

    /// <summary>
    /// For an unknown server ID, TryGetValue sets serverName to null, so the label is set to null.
    /// The grid reposition happens here, so this belongs after all servers are added.
    /// </summary>
    public void SetDefaultValue(string playerName, int severId)
    {
        LoginInput.value = playerName;
        string serverName = string.Empty;
        _serverList.TryGetValue(severId, out serverName);
        ServerName.text = serverName;
        ServerGrid.repositionNow = true;
    }
    
    public void OnSelectServerMsg()
    {
        UIHelp.UpdateObjectVisible(ServerPanel, true);
    }
    
    /// <summary>
    /// The name must be in the stored "id.name" form, or the login handlers will not find an ID for
    /// it.
    /// </summary>
    public void OnServerItemMsg( string serverName)
    {
        UIHelp.UpdateObjectVisible(ServerPanel, false);
        ServerName.text = serverName;
    }
    
    /// <summary>
    /// Searches for the entry whose text equals the label; if none matches, 0 is sent as the server
    /// ID.
    /// </summary>
    public void OnLoginMsg()
    {
        if (OnLoginCallback != null)
        {
             int serverID = 0;
             foreach (var entity in _serverList)
			 {
				if (entity.Value == ServerName.text )
				{
					serverID = entity.Key;
					break;
				}
			 }
             OnLoginCallback(serverID);
        }
    }

    /// <summary>
    /// Uses the same label-to-ID lookup as OnLoginMsg, including 0 when no entry matches.
    /// </summary>
    public void OnFaceBookLoginMsg()
    {
        if (OnFaceBookLoginCallback != null)
        {
            int serverID = 0;
            foreach (var entity in _serverList)
            {
                if (entity.Value == ServerName.text)
                {
                    serverID = entity.Key;
                    break;
                }
            }
            OnFaceBookLoginCallback(serverID);
        }
    }

    public void OnFaceBookLogoutMsg()
    {
        if (OnFaceBookLogoutCallback != null)
        {
            OnFaceBookLogoutCallback();
        }

    }
}
