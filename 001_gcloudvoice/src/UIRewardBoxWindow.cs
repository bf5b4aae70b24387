/*
 * Shows a reward popup made of a title, a description and a grid of bag items taken from a pool.
 * Initialize binds the pool to RewardRoot and BagItemTemplate, so it has to run before
 * UpdateContent. Show plays the tweens, and the OK button forwards to OnOkClickCallback.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIRewardBoxWindow : UIBaseWindow
{
    public UIDelegate.Dele OnOkClickCallback;

    public GameObject BagItemTemplate;

    public UITweener[] Tweens;

    public UILabel RewardTitle;
    public UILabel RewardDes;
    public UIGrid RewardRoot;


    private UIItemPool<BagItemScript> _bagItemPool = new UIItemPool<BagItemScript>();

    public override void Initialize()
    {
        base.Initialize();
        _bagItemPool.Initialize(RewardRoot.gameObject, BagItemTemplate); 
    }

    public void OnBtnOkClickMsg()
    {
        if(OnOkClickCallback != null)
        {
            OnOkClickCallback();
        }            
    }

    public override void Show()
    {
        base.Show();
        UIHelp.PlayTweens(Tweens);
    }

    public void UpdateContent(string title, string text, List<UIBagItemStruct> itemList)
    {
        RewardTitle.text = title;
        RewardDes.text = text;
        // The pool is reset before the list is filled, so one item is taken for each entry of
        // itemList on every call.
        _bagItemPool.RestItemList();
        for (int i = 0; i < itemList.Count; i++)
        {
            BagItemScript bagItem = _bagItemPool.GetItem();
            UIBagItemStruct data = itemList[i];
            bagItem.Init(data);
        }
        // Asks the grid to lay out the newly filled items again.
        RewardRoot.repositionNow = true;
    }


}
