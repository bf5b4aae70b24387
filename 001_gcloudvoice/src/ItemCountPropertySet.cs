/*
 * Collects item counts, keeping one entry per distinct Item.
 */
using System.Collections.Generic;

public class ItemCountPropertySet
{
    List<ItemCountProperty> _list = new List<ItemCountProperty>();
    public List<ItemCountProperty> List { get { return _list; } }

    /// <summary>
    /// Searches linearly for the same Item; on a match the element is copied, its Count raised and
    /// stored back, so {A,2} plus {A,3} becomes {A,5}, otherwise the item is appended.
    /// </summary>
    public void Add(ItemCountProperty item)
    {
        for (int i = 0; i < _list.Count; ++i)
        {
            if (_list[i].Item == item.Item)
            {
                var newItem = _list[i];
                newItem.Count += item.Count;
                _list[i] = newItem;
                return;
            }
        }

        _list.Add(item);
    }

    public void Clear()
    {
        _list.Clear();
    }
}
