using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Debug cheat panel acting on the local player and spawning test units.
/// </summary>
public class GmViewController : ViewController
{
    //临时用
    private List<int> _entityIDList;

    /// <summary>
    /// Ids from which the spawn buttons pick at random.
    /// </summary>
    public GmViewController()
    {
        List<int> idStrs = new List<int>();
        idStrs.Add(10030);
        idStrs.Add(10040);
        idStrs.Add(10210);

        _entityIDList = idStrs;
    }


    public UIGmWindow WindowScript
    {
        get
        {
            return GetScript<UIGmWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_GM;
        return base.Start();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.AddGoldCallback += _AddGoldCallback;
        WindowScript.UpgradeClickCallback += _UpgradeClickCallback;
        WindowScript.RestLevelClickCallback += _RestLevelClickCallback;
        WindowScript.ToggleCDCallback += _ToggleCDCallback;
        WindowScript.AddHpMpMsgCallback += _AddHpMpMsgCallback;
        WindowScript.ToggleArmyLineCallback += _ToggleArmyLineCallback;
        WindowScript.AddAllAICallback += _AddAllAICallback;
        WindowScript.AddTeamAICallback += _AddTeamAICallback;
        WindowScript.AddEnemyAICallback += _AddEnemyAICallback;
        WindowScript.OnCreateEntityCallback += _OnCreateEntityCallback;
    }


    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.AddGoldCallback -= _AddGoldCallback;
        WindowScript.UpgradeClickCallback -= _UpgradeClickCallback;
        WindowScript.RestLevelClickCallback -= _RestLevelClickCallback;
        WindowScript.ToggleCDCallback -= _ToggleCDCallback;
        WindowScript.AddHpMpMsgCallback -= _AddHpMpMsgCallback;
        WindowScript.ToggleArmyLineCallback -= _ToggleArmyLineCallback;
        WindowScript.AddAllAICallback -= _AddAllAICallback;
        WindowScript.AddTeamAICallback -= _AddTeamAICallback;
        WindowScript.AddEnemyAICallback -= _AddEnemyAICallback;
        WindowScript.OnCreateEntityCallback -= _OnCreateEntityCallback;
    }

    void _AddGoldCallback()
    {
        PlayerController.Instance.Player.ModifyProperty(EntityPropertyDef.Gold, 1000000);
    }

    void _UpgradeClickCallback()
    {
        PlayerController.Instance.Player.ModifyProperty(EntityPropertyDef.Level, 1);
    }

    void _RestLevelClickCallback()
    {
        PlayerController.Instance.Player.SetProperty(EntityPropertyDef.Level, 1);
    }

    /// <summary>
    /// The label text names the action the next click will take, so it reads "关闭无敌" while
    /// invincibility is on.
    /// </summary>
    void _AddHpMpMsgCallback(GameObject go)
    {
        bool isSelect = go.GetComponent<UIToggle>().value;
        UILabel text = go.GetComponent<UILabel>();
        if (isSelect)
        {
            text.text = "关闭无敌";
            PlayerController.Instance.Player.AddInvin();
        }
        else
        {
            text.text = "开启无敌";
            PlayerController.Instance.Player.DelInvin();
        }
    }

    void _ToggleCDCallback(GameObject go)
    {
        bool isSelect = go.GetComponent<UIToggle>().value;
        UILabel text = go.GetComponent<UILabel>();
        if (isSelect)
        {
            text.text = "开启冷却";
        }
        else
        {
            text.text = "关闭冷却";
        }

        // CancelCD follows the toggle state directly.
        SkillSpell.CancelCD = isSelect;
    }

    /// <summary>
    /// Only the label changes; no game state is touched by this toggle.
    /// </summary>
    void _ToggleArmyLineCallback(GameObject go)
    {
        bool isSelect = go.GetComponent<UIToggle>().value;
        UILabel text = go.GetComponent<UILabel>();
        if (isSelect)
        {
            text.text = "开启兵线";
        }
        else
        {
            text.text = "关闭兵线";
        }
    }

    void _AddAllAICallback()
    {
        PlayerController.Instance.Player.ModifyProperty(EntityPropertyDef.Energy, 1000000);
    }

    void _AddTeamAICallback()
    {
        int id = _entityIDList[UnityEngine.Random.Range(0, _entityIDList.Count)];
        // Team units spawn at the (-35000, 0, -35000) corner with side 1, enemy units at the
        // opposite corner with side 2.
        AISystem.Instance.CreateEntity(id, new ViInt3(-35000, 0, -35000), 1);
        // Preloads the hero's assets after the unit has been created.
        ResourcePreLoading.HeroPreLoading(id);
    }

    void _AddEnemyAICallback()
    {
        int id = _entityIDList[UnityEngine.Random.Range(0, _entityIDList.Count)];
        AISystem.Instance.CreateEntity(id, new ViInt3(35000, 0, 35000), 2);
        ResourcePreLoading.HeroPreLoading(id);
    }

    /***********************创建士兵、英雄或野怪************************/
    void _OnCreateEntityCallback(int idx)
    {
        int id = _entityIDList[UnityEngine.Random.Range(0, _entityIDList.Count)];
        GameUnit unit = PlayerController.Instance.Player;
        UnitNature type = UnitNature.HERO;

        // The index picks the unit kind; an unknown index falls back to a hero. Soldiers ignore
        // the random id and always use 20041.
        switch (idx)
        {
            case 1:
                type = UnitNature.HERO;
                break;
            case 2:
                type = UnitNature.MONSTER;
                break;
            case 3:
                type = UnitNature.SOLDIER;
                id = 20041;
                break;
        }
        // Spawns at the player's position on side 2.
        EntityControllor enCon = EntityManage.Instance.CreateEntity((int)type, unit.PosProvider.Value, 0, id, 2);
        GameUnit gUnit = enCon.LogicEntity;
        gUnit.AddStakes();
    }
}
