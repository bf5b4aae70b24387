/*
 * Friend row used for invites. Init shows icon and name and applies the friend's state, which sets
 * the mask, name colour and invite button. The delete button starts hidden and is switched by
 * SetDeleteState. The red dot count is set on its own through SetRedDot.
 */
using UnityEngine;

/// <summary>
/// 邀请好友数据
/// </summary>
public class UIPlayerInviteItem : UIBaseItemTemplate<UIFriendStruct>
{
    public ulong Id;
    public FriendState PlayerState;
    public UISprite PlayerIcon;
    public GameObject PlayerMask;
    public UISprite RankIcon;
    public UILabel RankDesc;
    public UILabel PlayerName;
    public GameObject InviteButton;
    public GameObject DeleteFriendBtn;
    
    public UIRedDot RedDot;

    #region IItemRenderer implementation

    public override void Initialize()
    {
        UIHelp.UpdateObjectVisible(DeleteFriendBtn, false);
        RedDot.Initialize();
    }

    public override void Init(UIFriendStruct data)
    {
        Id = data.Id;
        PlayerIcon.spriteName = data.Icon.ToString();
        PlayerName.text = data.Name;
        UpdateState(data.State);
    }

    #endregion

    public void SetRedDot(int count)
    {
        RedDot.UpdateDot(count);
    }
    
    /// <summary>
    /// Only online friends get the invite button. Offline friends are masked and greyed. Friends in
    /// a fight look online but can't be invited. Any other state changes PlayerState only and keeps
    /// the previous visuals.
    /// </summary>
    void UpdateState(FriendState state)
    {
        PlayerState = state;
        switch (state)
        {
            case FriendState.OnLine:
                UIHelp.UpdateObjectVisible(PlayerMask, false);
                PlayerName.color = Color.white;
                UIHelp.UpdateObjectVisible(InviteButton, true);
                break;
            case FriendState.OffLine:
                UIHelp.UpdateObjectVisible(PlayerMask, true);
                PlayerName.color = Color.gray;
                UIHelp.UpdateObjectVisible(InviteButton, false);
                break;
            case FriendState.Fight:
                UIHelp.UpdateObjectVisible(PlayerMask, false);
                PlayerName.color = Color.white;
                UIHelp.UpdateObjectVisible(InviteButton, false);
                break;
        }
    }
    
    public void SetDeleteState(bool isOpen)
    {
        UIHelp.UpdateObjectVisible(DeleteFriendBtn, isOpen);
    }
}
