/*
 * Fills reward slots from data.Rewards and the player's login state list, masking each filled slot
 * whose state entry is not 1. SetActivityTime only sets a label's text.
 */
using System;
using UnityEngine;

public class UIDailySignWindow : UIBaseWindow
{
    public DailySignItemScript[] ItemTemplates;

    public UILabel ActivityTime;

    public void SetActivityTime(string str)
    {
        ActivityTime.text = str;
    }

    public void Init(ref AccumulativeLoginActivityStruct data)
    {
        // Uses the shortest of the three lengths: with 7 slots, 5 states and 6 rewards, 5 slots
        // are filled.
        int listLen = Math.Min(Math.Min(
            ItemTemplates.Length
            , Player.Instance.Property.LoginActivityProperty.StateList.GetLength())
            , data.Rewards.Length);

        for (int i = 0; i < listLen; i++)
        {
            ItemCountStruct item = data.Rewards[i];
            UIBagItemStruct uiItem = new UIBagItemStruct(item.Item, item.Count);
            ItemTemplates[i].Init(uiItem);
            bool mask = Player.Instance.Property.LoginActivityProperty.StateList[i].Value != (byte)1;
            ItemTemplates[i].SetMask(mask);
        }

    }

}
