/*
 * An index-based pool of items cloned from a template under one root. GetItem(idx) reuses the item
 * at idx or instantiates a new one, then initializes and shows it. Rest hides every item past the
 * last requested index. Callers are expected to request 0, 1, 2... in order and then call Rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Pool for prefab item.
/// </summary>
public class UIPool<T> where T:UIBaseItem
{
    Transform _poolRoot;
    GameObject _template;

    /// <summary>
    /// -1 means no item has been requested since the last Rest.
    /// </summary>
    int _currentIdx = -1;
    List<T> _itemList = new List<T>();

    public UIPool()
    {
    }

    public List<T> ItemList
    {
        get { return _itemList; }
    }

    /// <summary>
    /// The template is deactivated so it never appears as an item itself.
    /// </summary>
    public void Initialize(GameObject template, Transform root)
    {
        _template = template;
        _poolRoot = root;
        template.SetActive(false);
    }

    public T GetItem(int idx)
    {
        _currentIdx = idx;
        T item = null;
        // A new item is appended, so it sits at idx only when idx equals Count. Skipping an index
        // would misalign the list.
        if (idx >= _itemList.Count)
        {
            GameObject go = UnityAssisstant.InstantiateAsChild(_template, _poolRoot);
            item = go.GetComponent<T>();
            _itemList.Add(item);
        }
        else
        {
            item = _itemList[idx];
        }
        item.Initialize();
        item.Show();
        return item;
    }

    /// <summary>
    /// With 5 items and a last GetItem(2), items 3 and 4 are hidden. Resetting to -1 makes a second
    /// Rest hide every item.
    /// </summary>
    public void Rest()
    {
        for (int i = _currentIdx + 1; i < _itemList.Count; i++)
        {
            _itemList[i].Hide();
        }
        _currentIdx = -1;
    }
}
