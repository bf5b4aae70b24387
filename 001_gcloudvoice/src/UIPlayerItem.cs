/*
 * Player slot: Init shows it, fills the name and level when those labels exist, shows the master
 * icon, and hides the kick button for the master and the local player.
 */
using UnityEngine;
/// <summary>
/// 玩家展示数据
/// </summary>
public class UIPlayerItem : UIBaseItem
{
    public int Idx;
    public UISprite QuitBtn;
    public UISprite MasterIcon;
    public UISprite PlayerIcon;
    public UILabel PlayerLevel;
    public UILabel PlayerName;
    public UISlider SliderSprite;

    #region IDataBindItem implementation

    public void Init(ref UIPlayerStruct data)
    {
        Show();
        Idx = data.Idx;
        if (PlayerName != null)
        {
            PlayerName.text = data.Name;
        }
        if (PlayerLevel != null)
        {
            // For example, level 12 shows "Lv.12".
            PlayerLevel.text = "Lv." + data.Level;
        }
        // The slider is written only for the local player.
        if (data.IsSelf && SliderSprite != null)
        {
            SliderSprite.value = 0.8f;
        }
        
        PlayerIcon.spriteName = data.Icon.ToString();
        UIHelp.UpdateObjectVisible(MasterIcon.gameObject, data.IsMaster);

        bool isShow = !(data.IsMaster || data.IsSelf); //是房主或者自己就不显示剔除按钮
        UIHelp.UpdateObjectVisible(QuitBtn.gameObject, isShow); 

    }

    #endregion
}
