/*
 * Buy button for one payment option. The pay type picks the description format, the currency icon
 * and an index string that becomes the object's name.
 */
using System;
using UnityEngine;

public class UIPayButtonScript : UIBaseItem
{
    public UISprite Icon;
    public UIButton BuyButton;
    public UILabel Desc;
    public void Init(ItemPayStruct pay)
    {
        BuyButton.gameObject.SetActive(true);
        string desc = string.Empty;
        string buyIdx = string.Empty;
        switch (pay.Type.Value)
        {
            case (int)ItemPayType.DIANQUAN:
                desc = GameString.FOMAT_DianQuan;
                buyIdx = "0";
                Icon.spriteName = "G_3";
                break;
            case (int)ItemPayType.JINBI:
                desc = GameString.FOMAT_JinBi;
                buyIdx = "1";
                Icon.spriteName = "G_1";
                break;
            case (int)ItemPayType.ZUANSHI:
                desc = GameString.FOMAT_ZuanShi;
                buyIdx = "2";
                Icon.spriteName = "G_2";
                break;
            // Unknown types hide the button and leave the description and the object name empty.
            default:
                Hide();
                break;
        }

        Desc.text = desc;
        gameObject.name = buyIdx;
    }
}
