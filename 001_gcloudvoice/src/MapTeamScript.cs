/*
 * Minimap portrait for an ally that adds an HP bar, a full-energy marker and death tracking to the
 * enemy portrait. UpdateHero is meant for repeated calls: it recolors the HP bar, swaps the energy
 * sprite and passes the revive time divided by 1000 to SetDeadState. The guard in SetDeadState
 * keeps the countdown from restarting on each call.
 */
using System;
using UnityEngine;

public class MapTeamScript : MapEnemyScript
{
    /// <summary>
    /// 英雄血量
    /// </summary>
    public UISprite HP;
    
    /// <summary>
    /// 是否完全充能
    /// </summary>
    public UISprite CDPoint;

    /// <summary>
    /// 划线动画
    /// </summary>
    public UITweener SignTween;

    public UILabel SignLabel;

    /// <summary>
    /// Starts at -10 so the first Init for any other ID goes through.
    /// </summary>
    public int EntityID = -10;

    private static Color color = new Color(0, 0.627451f, 0.9137255f);
    private static readonly string FullSpriteName = "up_g";
    private static readonly string NullSpriteName = "up_r";

    public override void Init(GameUnit heroControllor, bool isSelf)
    {
        // Re-initialising for the same unit is skipped, which keeps its current state.
        if(EntityID == heroControllor.ID)
        {
            return;
        }
        EntityID = heroControllor.ID;

        base.Init(heroControllor, isSelf);
        CDPoint.spriteName = NullSpriteName;
        if(isSelf)
        {
            ReviveCD.color = new Color(1.0f, 0.20392156862745098039215686274510f, 0.20392156862745098039215686274510f);
        }

        UIHelp.UpdateObjectVisible(SignTween.gameObject, false);
    }

    public void UpdateHero(GameUnit heroControllor)
    {
        HP.fillAmount = ViInt.Convert(heroControllor.Property.HP) / ViInt.Convert(heroControllor.Property.MaxHP);
        // Below 30% health the bar turns red, e.g. at 250 of 1000 HP.
        if (HP.fillAmount < 0.3f)
        {
            HP.color = Color.red;
        }
        else
        {
            HP.color = color;
        }

        float energy = ViInt.Convert(heroControllor.Property.Energy);
        float maxEnergy = ViInt.Convert(heroControllor.Property.MaxEnergy);

        if(energy >= maxEnergy)
        {
            CDPoint.spriteName = FullSpriteName;
        }
        else
        {
            CDPoint.spriteName = NullSpriteName;
        }

        //更新英雄死亡状态
        if (heroControllor.IsDead())
        {
            // ReviveTime is divided by 1000 and truncated, e.g. 4500 gives 4.
            SetDeadState(heroControllor.Property.ReviveTime / 1000);
        }
    }


    public void PlaySign(UISignDataStruct data)
    {
        
    }

    public void OnSignTweenFinishMsg()
    {
        UIHelp.UpdateObjectVisible(SignTween.gameObject, false);
    }
}
