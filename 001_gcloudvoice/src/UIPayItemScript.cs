/*
 * Price tag for one payment option, showing the discounted amount and its currency icon.
 */
using System;
using UnityEngine;

public class UIPayItemScript : UIBaseItem
{
    public UILabel Money;
    public UISprite Icon;
    public void Init(ItemPayStruct pay)
    {
        Money.gameObject.SetActive(true);
        Icon.gameObject.SetActive(true);
        // The percent discount is applied and the result truncated to an int: 99 at 15 off gives
        // 84.15, shown as 84.
        int money = (int)(pay.Value * (1f - pay.DiscountPerc / 100f));
        Money.text = money.ToString();

        switch (pay.Type.Value)
        {
            case (int)ItemPayType.JINBI:
                Icon.spriteName = "G_1";
                break;
            case (int)ItemPayType.ZUANSHI:
                Icon.spriteName = "G_2";
                break;
            case (int)ItemPayType.DIANQUAN:
                Icon.spriteName = "G_3";
                break;
            // Unknown types hide the item, but the amount text has already been set.
            default:
                Hide();
                break;
        }
    }
}
