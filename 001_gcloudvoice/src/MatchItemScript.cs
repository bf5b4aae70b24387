/*
 * Match-queue slot with a player portrait whose mask stays visible until the player is ready;
 * Initialize starts the slot as not ready.
 */
using UnityEngine;

public class MatchItemScript : UIBaseItem
{
    /// <summary>
    /// 玩家头像
    /// </summary>
    public UISprite PlayerIcon;

    /// <summary>
    /// 玩家准备状态的遮罩
    /// </summary>
    public GameObject MaskIcon;

    public override void Initialize()
    {
        SetFrameState(false);
    }

    public void SetPlayerIcon(string spriteName)
    {
        PlayerIcon.spriteName = spriteName;
    }

    /// <summary>
    /// 框状态
    /// </summary>
    /// <param name="isReady">true为准备好了，false反之</param>
    public void SetFrameState(bool isReady)
    {
        UIHelp.UpdateObjectVisible(MaskIcon, !isReady);
    }
}
