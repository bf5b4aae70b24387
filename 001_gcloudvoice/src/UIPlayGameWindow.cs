/*
 * Runs the lobby team screen. Button handlers forward to callbacks or open hall windows. Init
 * fills the player slots and sets the invite and leave buttons from the player count. StartMatch
 * and StopMatch change the ready label and the robot state flag together.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPlayGameWindow : UIBaseWindow
{

    public UIDelegate.Dele OnStartMatchCallback;
    public UIDelegate.Dele OnEnterRoomCallback;
    public UIDelegate.Dele OnEnterGuideCallback;
    public UIDelegate.Dele<int> OnPlayerQuitCallback;
    public UIDelegate.Dele OnSelfLeaveClickCallback;

    public UIPlayerItem[] PlayerItems;
    public UILabel ReadyButtonDes;
    public UIRedDot MailRedDot;
    public UISprite InviteButton;
    public UISprite LeaveButton;

    public override void Initialize()
    {
        MailRedDot.Initialize();
        base.Initialize();
    }

    public void OnStartMatchMsg()
    {
        if (OnStartMatchCallback != null)
        {
            OnStartMatchCallback();
        }
    }

    public void OnInviteFriendMsg()
    {
        ViewControllerManager.ViewHallManager.OpenFriendWindow();
    }

    public void OnSettingMsg()
    {
        ViewControllerManager.ViewGlobalManager.OpenWebView("www.baidu.com", UniWebViewTransitionEdge.Left);
    }

    public void OnEnterRoomMsg()
    {
        if (OnEnterRoomCallback != null)
        {
            OnEnterRoomCallback();
        }
    }

    public void OnEnterGuideMsg()
    {
        if (OnEnterGuideCallback != null)
        {
            OnEnterGuideCallback();
        }
    }

    /// <summary>
    /// The clicked object's name is the module number; names that do not parse as integers are
    /// ignored.
    /// </summary>
    public void OnMenuClickMsg(GameObject go)
    {
        int ModuleType = 0;
        if (int.TryParse(go.name, out ModuleType))
        {
            ViewControllerManager.ViewHallManager.Open(ModuleType);
        }
    }

    public void OnPlayerQuitClickMsg(int Idx)
    {
        if (OnPlayerQuitCallback != null)
        {
            OnPlayerQuitCallback(Idx);
        }
    }

    public void OnSelfLeaveClickMsg()
    {
        if (OnSelfLeaveClickCallback != null)
        {
            OnSelfLeaveClickCallback();
        }
    }

    public void Init(List<UIPlayerStruct> players)
    {
        int i = 0;
        // Slots are filled in order, bounded by both lists. i carries over into the second loop,
        // so every slot left over is hidden.
        for (; i < players.Count && i < PlayerItems.Length; i++)
        {
            var playerItem = PlayerItems[i];
            var data = players[i];
            playerItem.Init(ref data);
        }

        for (; i < PlayerItems.Length; i++)
        {
            PlayerItems[i].Hide();
        }

        int BtnOffsetX = 110;

        var playerNum = players.Count;
        // Invite is shown only below five players, and leave only above one.
        var canInvete = playerNum < 5;
        var canQuit = playerNum > 1;

        InviteButton.enabled = canInvete;
        LeaveButton.enabled = canQuit;

        // The leave button is placed over the last player; for example, 3 players give x = 68 +
        // 110 * 2 = 288.
        LeaveButton.transform.localPosition = new Vector3(68 + (BtnOffsetX * (playerNum - 1)), 17);
    }

    public void StartMatch()
    {
        // Adds the robot state and changes the label; StopMatch undoes both.
        ClientRobotStateManager.AddState(ClientRobotStateManager.State_StartMatch);
        ReadyButtonDes.text = GameString.FOMAT_Cancel;
    }

    public void StopMatch()
    {
        ClientRobotStateManager.DelState(ClientRobotStateManager.State_StartMatch);
        ReadyButtonDes.text = GameString.FOMAT_Play;
    }

    public void SetMailRedDot(int count)
    {
        MailRedDot.UpdateDot(count);
    }
}
