/*
 * Player slot on the hero-select screen showing name, hero portrait, a rune icon and a ready tip.
 * The portrait and tip start hidden. SetHeroIcon reveals both with the "ready" sprite, and
 * SetReadyState switches the tip to "go".
 */
using System;
using UnityEngine;

public class PlayerSelectScript : UIBaseItem
{
    /// <summary>
    /// 英雄头像
    /// </summary>
    public UISprite HeroIcon;

    /// <summary>
    /// 符文
    /// </summary>
    public UISprite FuWenIcon;

    /// <summary>
    /// 玩家名称
    /// </summary>
    public UILabel PlayerName;

    /// <summary>
    /// 玩家准备状态
    /// </summary>
    public UISprite ReadGameTip;

    /// <summary>
    /// pp边框
    /// </summary>
    public UISprite PlayerFrame;

    public override void Initialize()
    {
        // Random.Range with integers excludes the upper bound, so this picks fuwen_01 to fuwen_03.
        FuWenIcon.spriteName = "fuwen_0" + UnityEngine.Random.Range(1, 4);
        UIHelp.UpdateObjectVisible(ReadGameTip.gameObject, false);
        UIHelp.UpdateObjectVisible(HeroIcon.gameObject, false);
    }

    public void SetPlayerName(string playerName)
    {
        PlayerName.text = playerName;
    }

    public void SetHeroIcon(string spriteName)
    {
        UIHelp.UpdateObjectVisible(HeroIcon.gameObject, true);
        HeroIcon.spriteName = spriteName;

        UIHelp.UpdateObjectVisible(ReadGameTip.gameObject, true);
        ReadGameTip.spriteName = "ready";
    }

    /// <summary>
    /// 设置玩家是否为自己
    /// </summary>
    /// <param name="isSelf"></param>
    public void SetPlayerSelf(bool isSelf)
    {
        if (isSelf)
        {
            // The local player's name gets a fixed highlight color; the frame sprite is the same
            // either way.
            PlayerName.color = new Color(1.0f, 0.54901960784313725490196078431373f, 0.047058823529411764705882352941176f);
        }
        else
        {
            PlayerName.color = Color.white;
        }

        PlayerFrame.spriteName = "hero_per";
    }

    public void SetReadyState()
    {
        UIHelp.UpdateObjectVisible(ReadGameTip.gameObject, true);
        ReadGameTip.spriteName = "go";
    }
}
