/*
 * Shows reward pop-ups one at a time from a queue. Each public Show call enqueues a reward and
 * opens the window, and PrepareWhenOpen displays the first queued entry. While entries remain,
 * Close shows the next one instead of closing. The OK button runs the current entry's apply
 * callback once and then calls Close, which either moves to the next entry or closes the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public struct UIRewardBoxStruct
{
    public string Title;
    public string Text;
    public List<UIBagItemStruct> ItemList;
    public Callback ApplyCallback;

    public UIRewardBoxStruct(string title, string text, ItemStruct itemInfo,int count, Callback onApplyCallback)
    {
        Title = title;
        Text = text;
        ItemList = new List<UIBagItemStruct>();
        UIBagItemStruct bagItem = new UIBagItemStruct(itemInfo, count);
        ItemList.Add(bagItem);
        ApplyCallback = onApplyCallback;
    }

    public UIRewardBoxStruct(string title, string text, List<ItemCountProperty> rewardList, Callback onApplyCallback)
    {
        Title = title;
        Text = text;
        ItemList = new List<UIBagItemStruct>();

        // Rewards whose item id is not in the item table are skipped, so ItemList can end up
        // shorter than rewardList, or empty.
        for (int i = 0; i < rewardList.Count; i++)
        {
            ItemCountProperty property = rewardList[i];
            ItemStruct itemInfo = ViSealedDB<ItemStruct>.GetData(property.Item);
            if (itemInfo == null)
            {
                continue;
            }
            
            UIBagItemStruct bagItem = new UIBagItemStruct(itemInfo, property.Count);
            ItemList.Add(bagItem);
        }
        
        ApplyCallback = onApplyCallback;
    }
}

public class RewardBoxViewController : ViewController
{
    private Callback _onApplyCallback;

    private Queue<UIRewardBoxStruct> _messQueue = new Queue<UIRewardBoxStruct>(); 

    public UIRewardBoxWindow WindowScript
    {
        get
        {
            return GetScript<UIRewardBoxWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_RewardBox;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        if (_messQueue.Count != 0)
        {
            UIRewardBoxStruct data = _messQueue.Dequeue();
            Show(ref data);
        }
        else
        {
            // If the window opens with nothing queued, it closes again at once.
            Close();
        }
    }

    public override bool Close()
    {
        // While the window is shown and more entries are queued, it stays open and swaps its
        // content. The pending callback is dropped first, so a callback runs only from an OK
        // click.
        if (IsShow() && _messQueue.Count != 0)
        {
            _onApplyCallback = null;
            UIRewardBoxStruct data = _messQueue.Dequeue();
            Show(ref data);
            return true;
        }
        return base.Close();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnOkClickCallback += _OnOkClickCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnOkClickCallback -= _OnOkClickCallback;
    }

    void _OnOkClickCallback()
    {
        if (_onApplyCallback != null)
        {
            // Cleared after it runs so the same callback never runs twice.
            _onApplyCallback.Exec();
            _onApplyCallback = null;
        }
        Close();
    }

    void Show(ref UIRewardBoxStruct data)
    {
        _onApplyCallback = data.ApplyCallback;
        WindowScript.UpdateContent(data.Title, data.Text, data.ItemList);
    }

    public void Show(string title, string text, ItemStruct itemInfo, int count, Callback applyCallback)
    {
        _messQueue.Enqueue(new UIRewardBoxStruct(title, text, itemInfo, count, applyCallback));
        Open();
    }

    public void Show(string title, string text, List<ItemCountProperty> rewardList, Callback onApplyCallback)
    {
        _messQueue.Enqueue(new UIRewardBoxStruct(title, text, rewardList, onApplyCallback));
        Open();
    }


}
