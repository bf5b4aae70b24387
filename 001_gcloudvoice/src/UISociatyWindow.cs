/*
 * Runs the sociaty window, which holds the player's own sociaty panel and the sociaty list.
 * Initialize sets up both panels before the base setup. Most buttons forward to delegates, and the
 * chat input and modify data are read from the sub-panels at click time. Joining switches to the
 * inherited TopMenu entry at index 2, and cancelling creation sets the panel back to NotSociaty
 * locally, without any callback.
 */
using UnityEngine;

/// <summary>
/// 仙盟
/// </summary>
public class UISociatyWindow : UIHomeBaseWindow
{
    public UIDelegate.Dele<UIModifySociatyStruct> OnModifySocityDataCallback;
    public UIDelegate.Dele<string> OnSendSociatyMsgCallback;
    public UIDelegate.Dele OnOpenCreateSociatyCallback;
    public UIDelegate.Dele OnCreateSociatyCallback;
    public UIDelegate.Dele OnExitSociatyCallback;
    public UIDelegate.Dele<ushort> OnApplyInviteMemberCallback;
    public UIDelegate.Dele<ushort> OnCancelInviteMemberCallback;

    public MySociatyPanel SociatyPanel;
    public SociatyListPanel SociatyListPanel;

    public override void Initialize()
    {
        SociatyPanel.Initialize();
        SociatyListPanel.Initialize();
        
        base.Initialize();
    }

    #region Button Click

    public void OnSendSociatyMsg()
    {
        if(OnSendSociatyMsgCallback != null)
        {
            // The current chat input is read at click time and passed to the callback.
            OnSendSociatyMsgCallback(SociatyPanel.ChatPanel.GetInput());
        }
    }

    public void OnModifySocityDataMsg()
    {
        if(OnModifySocityDataCallback != null)
        {
            OnModifySocityDataCallback(SociatyPanel.SettingPanel.GetModifyData());
        }
    }

    /// <summary>
    /// 加入仙盟Panel
    /// </summary>
    public void OnJoinSociatyMsg()
    {
        // Reuses the top-menu click handler with the entry at index 2, so that entry must exist.
        OnTopMenuClickMsg(TopMenu[2].gameObject);
    }

    public void OnOpenCreateSociatyMsg()
    {
        if(OnOpenCreateSociatyCallback != null)
        {
            OnOpenCreateSociatyCallback();
        }
    }

    public void OnCreateSociatyMsg()
    {
        if(OnCreateSociatyCallback != null)
        {
            OnCreateSociatyCallback();
        }
    }

    /// <summary>
    /// 取消创建仙盟
    /// </summary>
    public void OnCancelCreateSociatyMsg()
    {
        // Only the local panel state changes here; no callback is raised.
        SociatyPanel.SetSociatyPanelState(SociatyPanelState.NotSociaty);
    }

    public void OnExitSociatyClickMsg()
    {
        if(OnExitSociatyCallback != null)
        {
            OnExitSociatyCallback();
        }
    }

    public void OnApplyInviteMemberMsg(ushort idx)
    {
        if(OnApplyInviteMemberCallback != null)
        {
            OnApplyInviteMemberCallback(idx);
        }
    }

    public void OnCancelInviteMemberMsg(ushort idx)
    {
        if(OnCancelInviteMemberCallback != null)
        {
            OnCancelInviteMemberCallback(idx);
        }
    }

    #endregion

}
