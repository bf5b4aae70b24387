/*
 * Small friend icon: hidden by Initialize, shown by Init with the friend's ID and icon, Mask on
 * only when offline; UpdateDot passes a count to its red dot.
 */
using UnityEngine;

public class UIMiniFriendItem : UIBaseItem
{
    public ulong ID;
    public UISprite Icon;
    public UISprite Mask;
    
    public UIRedDot RedDot;

    #region IItemRenderer implementation

    public override void Initialize()
    {
        RedDot.Initialize();
        this.Hide();
    }

    #endregion

    public void Init(UIFriendStruct player)
    {
        Show();
        ID = player.Id;
        Icon.spriteName = player.Icon.ToString();
        Mask.enabled = (player.State == FriendState.OffLine);
    }
    
    public void UpdateDot(int count)
    {
        RedDot.UpdateDot(count);
    }
}
