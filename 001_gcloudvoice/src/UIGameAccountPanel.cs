/*
 * Game-result list panel that hands the rows to the base list panel. It then fills the kill and
 * gold totals from the first row's FactionResult, so rows given together are expected to share one
 * faction result.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGameAccountPanel : UIBaseItemListPanel<GameAccountStruct, AccountItemScript>
{
    public UILabel Killed;
    public UILabel AllGold;
    public UILabel AllData;

    public override void Init(List<GameAccountStruct> items)
    {
        // An empty list leaves the panel and its labels untouched.
        if (items.Count == 0)
        {
            return;
        }

        base.Init(items);

        GameFactionResult gameFactionResult = items[0].FactionResult;
        Killed.text = gameFactionResult.AllKilled.ToString();
        AllGold.text = "$" + gameFactionResult.AllGold.ToString();
    }

    public void SetDataState(bool isGold)
    {
        // Shows either the gold total or the AllData label, never both.
        UIHelp.UpdateObjectVisible(AllGold.gameObject, isGold);
        UIHelp.UpdateObjectVisible(AllData.gameObject, !isGold);
    }
}
