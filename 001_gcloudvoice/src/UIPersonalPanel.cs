/*
 * Profile panel: shows the name, the level and an icon whose sprite name is the numeric icon ID,
 * and passes ability values to the five-sided chart set up in Initialize.
 */
using UnityEngine;

public class UIPersonalPanel : UIBasePanel
{
    public UISprite PlayerIcon;
    public UILabel PlayerLevel;
    public UILabel PlayerName;
    public FiveAngleShowScript FiveAngleShow;

    public override void Initialize()
    {
        FiveAngleShow.Initialize();
    }

    public void InitPlayerData(string playerName,int icon,int level)
    {
        PlayerName.text = playerName;
        PlayerIcon.spriteName = icon.ToString();
        PlayerLevel.text = level.ToString();
    }

    public void SetPlayerAbility(float[] posArray)
    {
        FiveAngleShow.SetPosArray(posArray);
    }
}
