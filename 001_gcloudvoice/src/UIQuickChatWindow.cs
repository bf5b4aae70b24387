/*
 * Runs the in-battle HUD: it shows kill, death and assist counts, team kills, game time, money,
 * FPS and ping, and it keeps a row of recommended items for quick purchase. Initialize hides the
 * hero-info and settings panels, sets up each recommend slot and switches the client robot state
 * to in-fight. Button handlers either open or toggle game views through ViewControllerManager, or
 * pass the click to a public delegate that outside code assigns; if a delegate is left null, that
 * button does nothing. The hero-info button rebuilds a property text and caches it in _str, and
 * the copy button copies that cached text.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 战斗场景主窗口
/// </summary>
public class UIQuickChatWindow : UIBaseWindow
{
    public UIDelegate.Dele<int> OnQuickBuyItemCallback;
    public UIDelegate.Dele OnReturnBtnClickCallBack;
    public UIDelegate.Dele<int> OnSignBtnClickCallBack;
    public UIDelegate.Dele<bool> OnMicClickCallback;
    public UIDelegate.Dele<bool> OnVoiceClickCallback;

    public UILabel WinFactionLabel;

    public GameObject SettingPanel;
    
    public GameObject ShowHeroInfoPanel;
    public UILabel InfoLabel;   //角色属性Label
   
    //角色PING值相关
    public UILabel FpsLabel;    //FPSLabel
    public UILabel PingLabel;   //PING 值
    public UISprite PingSprite; //PING 值的网络状态sprite

    public UILabel MoneyLabel;  //玩家金币Label
    public Transform WidgetTran;    //快捷按钮容器

    public UILabel GameTime;

    public UILabel LeftAllK;
    public UILabel RightAllK;

    public UILabel KValue;
    public UILabel DValue;
    public UILabel AValue;

    public List<RecommendItemScript> RecommendList;

    /// <summary>
    /// Written only by UpdateProperty, so the copy button copies an empty string until the hero
    /// info button has been pressed at least once.
    /// </summary>
    private string _str = string.Empty; //用于临时保存角色属性的标记

    private string _flowSpriteName = "flow_";
    private string _wifiSpriteName = "wifi_";

    public override void Initialize()
    {
        //默认不显示角色属性Panel
        UIHelp.UpdateObjectVisible(ShowHeroInfoPanel, false);

        WinFactionLabel.text = string.Empty;

        UIHelp.UpdateObjectVisible(SettingPanel, false);

        // Each recommend slot is handed WidgetTran, the quick-button container, during
        // initialization.
        for (int i = 0; i < RecommendList.Count; i++)
        {
            RecommendList[i].Initialize(WidgetTran);
        }

        // Removes the three pre-match robot states and then adds State_InFighting, so of these
        // four states only the in-fight one is left set.
        ClientRobotStateManager.DelState(ClientRobotStateManager.State_SelectHero);
        ClientRobotStateManager.DelState(ClientRobotStateManager.State_MatchReady);
        ClientRobotStateManager.DelState(ClientRobotStateManager.State_NeedToSelectHero);
        ClientRobotStateManager.AddState(ClientRobotStateManager.State_InFighting);

        // The base initialization runs last, after the panels are hidden and the recommend slots
        // are set up.
        base.Initialize();
    }

    public void UpdateKDA(int killCount, int dieCount, int assistantCount, int leftKill, int rightKill)
    {
        KValue.text = killCount.ToString();
        DValue.text = dieCount.ToString();
        AValue.text = assistantCount.ToString();

        LeftAllK.text = leftKill.ToString();
        RightAllK.text = rightKill.ToString();
    }

    public void UpdateGameTime(string time)
    {
        GameTime.text = time;
    }

    #region UI Btn Click

    public void OnShopBtnMsg()
    {
        ViewControllerManager.ViewGameManager.Open((ushort)ViewPanelType_Game.Shop);
    }

    public void OnKDABtnClickMsg()
    {
        ViewControllerManager.ViewGameManager.Open((ushort)ViewPanelType_Game.TabDetail);
    }

    public void OnHeroInfoClickMsg()
    {
        ViewControllerManager.ViewGameManager.Toggle((ushort)ViewPanelType_Game.EntityProperty);
    }

    public void OnQuickBuyItemMsg(int id, GameObject go)
    {
        if (OnQuickBuyItemCallback != null)
        {
            // The buy effect plays only when a callback is attached; go must carry a
            // RecommendItemScript, because GetComponent returns null otherwise and the call
            // throws.
            go.GetComponent<RecommendItemScript>().PlayBuyEffect();
            OnQuickBuyItemCallback(id);
        }
    }

    public void OnSignBtnClckiMsg(GameObject go)
    {
        int id;
        // The sign id is parsed from the clicked object's name: a name such as "3" sends 3, and a
        // name that is not an integer is ignored without any error.
        if (OnSignBtnClickCallBack != null && int.TryParse(go.name, out id))
            OnSignBtnClickCallBack(id);
    }

    public void OnMicClickMsg(bool b)
    {
        if (OnMicClickCallback != null)
        {
            // The callback receives the inverse of the toggle value, so true is sent as false.
            OnMicClickCallback(!b);
        }
    }

    public void OnVoiceClickMsg(bool b)
    {
        if (OnVoiceClickCallback != null)
        {
            OnVoiceClickCallback(!b);
        }
    }

    public void OnSettingBtnClickMsg()
    {
        // Two separate things flip on each click, the local SettingPanel and the Setting view, so
        // they change together.
        SetSettingPanelVisiable();

        ViewControllerManager.ViewGameManager.Toggle((ushort)ViewPanelType_Game.Setting);
    }

    public void OnReturnBtnClickMsg()
    {
        if (OnReturnBtnClickCallBack != null)
        {
            OnReturnBtnClickCallBack();
        }
    }

    public void OnHeroInfoBtnClickMsg()
    {
        // Reads the local player's current properties on every press; UpdateProperty also flips
        // the info panel, so a second press hides it.
        EntityProperty property = PlayerController.Instance.Player.Property;
        UpdateProperty(property);
    }

    public void OnCopyBtnClickMsg()
    {
        UIClipBoard.Instance.CopyText(_str);
    }

    #endregion

    #region Set Panel Info

    public void UpdateMoney(int moneyCount)
    {
        MoneyLabel.text = moneyCount.ToString();
    }

    public void SetFPS(string text)
    {
        FpsLabel.text = text;
    }

    /// <summary>
    /// Ping bands: up to 100 gives index 1 and green, 101 to 150 gives 2 and yellow, and anything
    /// higher gives 3 and red. For example, 120 on Wi-Fi gives sprite "wifi_2", a yellow colour and
    /// the label "120ms". Negative values fall into the first band.
    /// </summary>
    public void SetPing(int ping)
    {
        int pingIdx = 1;
        Color pingColor = Color.white;

        if (ping <= 100)
        {
            pingIdx = 1;
            pingColor = Color.green;
        }
        else if (ping > 100 && ping <= 150)
        {
            pingIdx = 2;
            pingColor = Color.yellow;
        }
        else
        {
            pingIdx = 3;
            pingColor = Color.red;
        }

        string spriteName = string.Empty;

        switch (Application.internetReachability)
        {
            // With no network the sprite is always "flow_3", whatever the ping band; a
            // reachability value not listed here would leave the sprite name empty.
            case NetworkReachability.NotReachable:
                {
                    spriteName = _flowSpriteName + "3";
                    break;
                }
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                {
                    spriteName = _flowSpriteName + pingIdx;
                    break;
                }
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                {
                    spriteName = _wifiSpriteName + pingIdx;
                    break;
                }
        }

        PingSprite.spriteName = spriteName;
        PingSprite.color = pingColor;

        PingLabel.color = pingColor;
        PingLabel.text = ping + "ms";
    }

    #endregion

    #region Set Info Panel State

    /// <summary>
    /// 设置设置面板的状态
    /// </summary>
    private void SetSettingPanelVisiable()
    {
        UIHelp.UpdateObjectVisible(SettingPanel, !SettingPanel.activeInHierarchy);
    }
    #endregion

    #region Recommend List
    /// <summary>
    /// Slots past the end of data are faded by setting their background alpha to 0. A slot is
    /// re-initialized only when its ItemID differs from the incoming ID, so unchanged slots are not
    /// refreshed.
    /// </summary>
    public void UpdateRecommendItems(List<UIRecommendItemStruct> data)
    {
        for(int i = 0; i < RecommendList.Count; i++)
        {
            if(i < data.Count)
            {
                if(RecommendList[i].ItemID != data[i].ID)
                {
                    RecommendList[i].Init(data[i].ID, data[i].Icon, data[i].Name,
                                      data[i].BuyPrice, data[i].Attribute, data[i].Des);
                }
            }
            else
            {
                if(RecommendList[i].BG.alpha != 0)
                    UIHelp.UpdateSpriteAlpha(RecommendList[i].BG, 0);
            }
        }
    }
    #endregion

    #region Set Hero Info Panel
    /// <summary>
    /// 更新角色属性面板
    /// </summary>
    private void UpdateProperty(EntityProperty property)
    {
        // Visibility flips on every call, but the text below is rebuilt even when this call is
        // hiding the panel.
        UIHelp.UpdateObjectVisible(ShowHeroInfoPanel, !ShowHeroInfoPanel.activeInHierarchy);

        #region InfoLabel
        System.Text.StringBuilder tempBuilder = new System.Text.StringBuilder();

        // Each line holds a label, the value's ToString and a CRLF, which gives one property per
        // row in the label.
        tempBuilder.AppendEx("  等级:  ", property.Level.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  HP:  ", property.HP.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  MP:  ", property.MP.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  视野:  ", property.View.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  MAXHP:  ", property.MaxHP.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  MAXMP:  ", property.MaxMP.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  移动速度:  ", property.MoveSpeed.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  攻击速度:  ", property.PhysicsAttackSpeed.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理攻击力:  ", property.PhysicsAttack.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理攻击力百分比:  ", property.PhysicsAtkPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  法术攻击力:  ", property.MagicAttack.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  法术攻击力百分比:  ", property.MagicAtkPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理防御:  ", property.PhysicsDef.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理防御百分比:  ", property.PhysicsDefPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  魔法防御:  ", property.MagicDef.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  魔法防御百分比:  ", property.MagicDefPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理穿透:  ", property.PhysicsPenetrate.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理穿透百分比:  ", property.PhysicsPenetratePerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  魔法穿透:  ", property.MagicPenetrate.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  魔法穿透百分比:  ", property.MagicPenetratePerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理暴击:  ", property.PhysicsCritPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理暴击概率:  ", property.PhysicsCritProbability.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理闪避:  ", property.PhysicsJookProbability.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理失误概率:  ", property.PhysicsMissProbability.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理伤害加成、减免百分比（攻击时）:  ", property.PhysicsDmgPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  物理伤害加成、减免百分比（受伤时）:  ", property.PhysicsDmgedPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  法术暴击:  ", property.MagicCritPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  法术暴击概率:  ", property.MagicCritProbability.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  法术闪避:  ", property.MagicJookProbability.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  法术失误概率:  ", property.MagicMissProbability.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  法术伤害加成、减免百分比（攻击时）:  ", property.MagicDmgPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  法术伤害加成、减免百分比（受伤时）:  ", property.MagicDmgedPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  攻击距离:  ", property.PhysicsAttackDist.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  攻击探测距离:  ", property.PhysicsAttackProbeDist.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  攻击追击逃离距离:  ", property.PhysicsAttackChaseFleeDist.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  身体半径:  ", property.BodyRadius.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  经验:  ", property.Exp.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  最大经验:  ", property.MaxExp.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  金币:  ", property.Gold.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  复活时间:  ", property.ReviveTime.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  血回复百分比:  ", property.HPRecoverPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  魔法回复百分比:  ", property.MPRecoverPerc.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  血回复值:  ", property.HPRecoverValue.ToString() + '\r' + '\n');
        tempBuilder.AppendEx("  魔法回复值:  ", property.MPRecoverValue.ToString() + '\r' + '\n');

        InfoLabel.text = tempBuilder.ToString();

        // The text is cached here so the copy button can reach it later.
        _str = InfoLabel.text;
        #endregion
    }
    #endregion
}
