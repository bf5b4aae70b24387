using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Panel that shows a list of data entries, one pooled copy of ItemTemplate per entry, laid out by
/// ItemGrid.
/// </summary>
public class UIBaseItemListPanel<TData, TItem> : UIBasePanel where TItem : UIBaseItemTemplate<TData>
{
    public GameObject ItemTemplate;
    public UIGrid ItemGrid;

    UIItemPool<TItem> _itemPool = new UIItemPool<TItem>();

    /// <summary>
    /// The items showing now, in the order of the list given to Init.
    /// </summary>
    public List<TItem> ItemList
    {
        get { return _itemPool.ActiveItem; }
    }

    public override void Initialize()
    {
        _itemPool.Initialize(ItemGrid.gameObject, ItemTemplate);
    }

    /// <summary>
    /// Replaces the shown items with one item per entry.
    /// </summary>
    public virtual void Init(List<TData> items)
    {
        _itemPool.RestItemList();
        for (int i = 0; i < items.Count; i++)
        {
            TItem item = _itemPool.GetItem();
            item.Init(items[i]);
        }
        ItemGrid.repositionNow = true;
    }
}
