/*
 * Purchase panel that is hidden by Initialize and shown by Init.
 */
using UnityEngine;


public class UIBuyItemPanel:UIBasePanel
{
    public BuyHeroItemScript BuyItemTemplate;
    public UIPayButtonScript[] BuyButton;

    public override void Initialize()
    {
        base.Initialize();
        Hide();

        BuyItemTemplate.Initialize();
    }

    public void Init(UIBaseHeroStruct data)
    {
        Show();
        BuyItemTemplate.Init(data);
        UIBuyItemStruct struc = data as UIBuyItemStruct;
        if (struc == null)
        {
            return;
        }
        // Buttons take pay options in order and any left over are hidden; e.g. 3 buttons and 2
        // options hide the third. Data that is not a UIBuyItemStruct leaves the buttons untouched.
        int i = 0;
        for (; i < BuyButton.Length && i < struc.Pays.Length; i++)
        {
            BuyButton[i].Init(struc.Pays[i]);
        }

        for (; i < BuyButton.Length; i++)
        {
            BuyButton[i].Hide();
        }
    }
}
