/*
 * Keeps one scoreboard row per entity, keyed by entity ID in _dirHeroScore. UpdateFightDate
 * creates a row the first time an entity appears, in the left grid for the local player's faction
 * and in the right grid otherwise. It refreshes existing rows with equipment, level, gold, KDA and
 * combat stats. Tab 0 switches every row to its info view, and the top-menu sprite matching the
 * tab is highlighted.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIFightScoreWindow : UIBaseExWindow
{

    public UISprite[] TopMenuSprites;
    public GameObject LeftPlayerDataTemplate;
    public GameObject RightPlayerDataTemplate;
    public UIGrid LeftGrid;
    public UIGrid RightGrid;

    private Dictionary<int,PlayerDataScript> _dirHeroScore = new Dictionary<int,PlayerDataScript>();

    public UIFightScoreWindow()
    {
    }

    protected override void SetSelectLabelState(int idx)
    {
        base.SetSelectLabelState(idx);
        bool isInfo = false;
        // Only tab 0 passes true; every other tab switches the rows out of the info view.
        if (idx == 0) {
            isInfo = true;
        }

        foreach(var kv in _dirHeroScore)
        {
            kv.Value.ToogleInfo(isInfo);
        }

        for(int i=0; i< TopMenuSprites.Length; i++)
        {
            // Only the sprite whose index equals the tab is enabled.
            TopMenuSprites[i].enabled = idx == i;
        }

    }

    public void UpdateFightDate(Dictionary<int, EntityControllor> heros)
    {
        foreach (var it in heros)
        {
            if (_dirHeroScore.ContainsKey(it.Value.EntityID))
            {
                // An entity that is not a Hero keeps its row but gets no refresh.
                Hero hero = it.Value.LogicEntity as Hero;
                if (hero == null)
                {
                    continue;
                }

                var item = _dirHeroScore[it.Value.EntityID];
                item.UpdateEquip(hero.SpaceItemContainer.SpaceItemSlots);
                // Gold is shown in thousands using integer division, so 2499 becomes 2.
                item.UpdateScore(it.Value.LogicEntity.Property.Level, it.Value.LogicEntity.Property.Gold/1000);
                item.UpdateKDA(hero.FightStatics.KillCount, hero.FightStatics.DieCount, hero.FightStatics.AssistantCount);

                int hp = hero.Info.HP;
                int phsicsAttack = hero.Info.PhysicsAtk;
                int magicAttack = hero.Info.MagicAtk;
                int phsicsDef = hero.Info.PhysicsDef;
                int magicDef = hero.Info.MagicDef;
                // The detailed stats are filled only on refresh, not when the row is first
                // created.
                item.UpdateInfos(hp, phsicsAttack , magicAttack, phsicsDef, magicDef);
            }
            else
            {
                bool isself = it.Value.LogicEntity.IsSelf(PlayerController.Instance.Player);
                GameObject go = null;
                if (it.Value.LogicEntity.Faction == PlayerController.Instance.Player.Faction)
                {
                    go = UnityAssisstant.InstantiateAsChild(LeftPlayerDataTemplate, LeftGrid.transform);
                    LeftGrid.repositionNow = true;
                }else{
                    go = UnityAssisstant.InstantiateAsChild(RightPlayerDataTemplate, RightGrid.transform);
                    RightGrid.repositionNow = true;
                }
                var item = go.GetComponent<PlayerDataScript>();
                // The row is registered before the Hero check, so a non-hero entity gets a row
                // that is initialized but never filled with stats.
                _dirHeroScore.Add(it.Value.EntityID, item);

                string icon = it.Value.LogicEntity.Info.EntityInfo.Data.Icon;
                string name = it.Value.LogicEntity.Info.Name;

                item.Init(isself, icon, name);

                Hero hero = it.Value.LogicEntity as Hero;
                if (hero == null)
                {
                    continue;
                }
                item.UpdateEquip(hero.SpaceItemContainer.SpaceItemSlots);
                item.UpdateScore(it.Value.LogicEntity.Property.Level, it.Value.LogicEntity.Property.Gold / 1000);
                item.UpdateKDA(hero.FightStatics.KillCount, hero.FightStatics.DieCount, hero.FightStatics.AssistantCount);
                
            }
            
        }
    }
}
