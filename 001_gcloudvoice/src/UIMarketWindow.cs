/*
 * Shop window that hosts the new-item, hero, skin and buy panels and passes purchase actions out
 * through callbacks. The Init methods push lists into the panels. Buying takes two steps:
 * OnShowBuyPanelMsg asks the owner for an item, whose data comes back through OpenBuyItemPanel,
 * and OnBuyItemMsg then reports the item together with a payment type.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UIMarketWindow : UIHomeBaseWindow 
{
    public UIDelegate.Dele<UInt32> OnShowBuyPanelCallback;
    public UIDelegate.Dele<UInt32,ItemPayType> OnBuyItemCallback;
    public UIDelegate.Dele<UInt32> OnSkinItemClickCallback;//<皮肤选中

    public NewItemPanel NewItemPanel;
    public UIHeroItemExPanel HeroItemPanel;
    /// <summary>
    /// Same panel type as HeroItemPanel, filled with skin data by InitHeroSkin.
    /// </summary>
    public UIHeroItemExPanel HeroSkinPanel;
    public UIBuyItemPanel BuyItemPanel;

    public override void Initialize()
    {
        base.Initialize();
        NewItemPanel.Initialize();
        HeroItemPanel.Initialize();
        HeroSkinPanel.Initialize();
        BuyItemPanel.Initialize();
    }
	
	public void InitHero(List<UIBaseHeroStruct> heros)
    {
        HeroItemPanel.Init(heros);
    }

    public void InitHeroSkin(List<UIBaseHeroStruct> heros)
    {
        HeroSkinPanel.Init(heros);
    }

    public void InitNewItems(List<UIBaseHeroStruct> heros)
    {
        NewItemPanel.Init(heros);
    }

    public void InitHotItems(List<UIBaseHeroStruct> hots)
    {
        NewItemPanel.InitHotItems();
    }

    public void OnShowBuyPanelMsg( UInt32 itemID)
    {
        if (OnShowBuyPanelCallback != null)
        {
            OnShowBuyPanelCallback(itemID);
        }
    }

    public  void OpenBuyItemPanel( UIBaseHeroStruct data )
    {
        BuyItemPanel.Init(data);
    }

    /// <summary>
    /// The payment type is parsed from the clicked button's GameObject name, so a button named "1"
    /// gives (ItemPayType)1. A name that is not an integer drops the click without calling back.
    /// </summary>
    public void OnBuyItemMsg(UInt32 itemID , GameObject go)
    {
        if (OnBuyItemCallback != null)
        {
            int payType = 0;
            if (!int.TryParse(go.name , out payType))
            {
                return;
            }
            OnBuyItemCallback(itemID, (ItemPayType)payType);
        }
    }

    public void OnSkinItemClickMsg(UInt32 itemID)
    {
        if(OnSkinItemClickCallback != null)
        {
            OnSkinItemClickCallback(itemID);
        }
    }
}
