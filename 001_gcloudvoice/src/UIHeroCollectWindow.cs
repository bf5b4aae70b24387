/*
 * Collection screen combining a hero list, a bag with item detail, use-or-sale and exchange
 * panels, and forwarding selections as uint IDs to optional delegates. Hero, bag and exchange
 * clicks carry the ID from the caller. Sale and use read ItemDesPanel.ItemID instead, so they act
 * on whatever item the detail panel currently holds.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroCollectWindow : UIHomeBaseWindow
{
    public UIDelegate.Dele<uint> OnSelectHeroClickCallback;
    public UIDelegate.Dele<uint> OnBagItemClickCallback;
    public UIDelegate.Dele<uint> OnBagItemSaleCallback;
    public UIDelegate.Dele<uint> OnBagItemUseCallback;
    public UIDelegate.Dele<uint> OnExchangeHeroCallback;

    public UIBagItemPanel BagItemPanel;
    public UIHeroItemExPanel HeroItemPanel;
    public BagItemDesPanel ItemDesPanel;
    public UseOrSalePanel UseSalePanel;
    public ExchangeHeroPanel ExchangePanel;


    public override void Initialize()
    {
        BagItemPanel.Initialize();
        HeroItemPanel.Initialize();
        ItemDesPanel.Initialize();
        UseSalePanel.Initialize();
        ExchangePanel.Initialize();

        // Sub-panels are set up before the base window's own initialization runs.
        base.Initialize();
    }

    /// <summary>
    /// 初始化英雄
    /// </summary>
    /// <param name="heros"></param>
    public void InitHero(List<UIBaseHeroStruct> heros)
    {
        HeroItemPanel.Init(heros);
    }

    public void InitBagItem(List<UIBagItemStruct> items)
    {
        // The detail panel is hidden before the bag refills, so it never keeps describing an item
        // from the old list.
        ItemDesPanel.Hide();
        BagItemPanel.Init(items);
    }

    public void OnSelectHeroClickMsg(uint heroID)
    {
        if (OnSelectHeroClickCallback != null)
        {
            OnSelectHeroClickCallback(heroID);
        }
    }

    public void OnBagItemClickMsg(uint itemID)
    {
        if (OnBagItemClickCallback != null)
        {
            OnBagItemClickCallback(itemID);
        }
    }

    public void OnBagItemSaleMsg()
    {
        if (OnBagItemSaleCallback != null)
        {
            OnBagItemSaleCallback(ItemDesPanel.ItemID);
        }
    }

    public void OnBagItemUseMsg()
    {
        if (OnBagItemUseCallback != null)
        {
            OnBagItemUseCallback(ItemDesPanel.ItemID);
        }
    }

    public void OnExchangeHeroMsg(uint itemId)
    {
        if (OnExchangeHeroCallback != null)
        {
            OnExchangeHeroCallback(itemId);
        }
    }
  
}
