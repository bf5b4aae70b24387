/*
 * Pools item instances cloned from a template. Active items sit under the target root and are
 * tracked in _itemList. Released items are hidden, re-initialized, moved under a sibling
 * "ItemPool" object and queued for reuse. Initialize must run before GetItem, because GetItem
 * needs the template and target root. RestItemList releases every active item at once, and
 * RemoveActiveItem releases one.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Pool for prefab item.
/// </summary>
public class UIItemPool<T> where T : UIBaseItem
{
    Transform _poolRoot;
    Transform _targetRoot;

    Queue<T> _poolQueue = new Queue<T>();
    List<T> _itemList = new List<T>();
    GameObject _templateObj;

    public UIItemPool()
    {
    }

    public List<T> ActiveItem
    {
        get
        {
            return _itemList;
        }
    }

    /// <summary>
    /// Creates the holder object as a sibling of the target at the same local position. The
    /// template is deactivated so it never shows as an item.
    /// </summary>
    public void Initialize(GameObject tran, GameObject template)
    {
        _targetRoot = tran.transform;
        GameObject go = new GameObject("ItemPool");
        go.transform.SetParent(tran.transform.parent, false);
        go.transform.localPosition = tran.transform.localPosition;
        _poolRoot = go.transform;

        _templateObj = template;
        template.SetActive(false);
    }

    /// <summary>
    /// Queues every active item, hides and resets it, reparents it, and only then clears the active
    /// list.
    /// </summary>
    public void RestItemList()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            _poolQueue.Enqueue(_itemList[i]);
            _itemList[i].Hide();
            _itemList[i].Initialize();
            if (_poolRoot != null)
            {
                _itemList[i].transform.parent = _poolRoot;
            }
        }
        _itemList.Clear();
    }

    public T GetItem()
    {
        T item = null;
        // A new clone is made only when no released item is waiting; otherwise the oldest released
        // item is reused.
        if (_poolQueue.Count == 0)
        {
            GameObject temp = UnityAssisstant.InstantiateAsChild(_templateObj, _targetRoot.transform);
            item = temp.GetComponent<T>();
        }
        else
        {
            item = _poolQueue.Dequeue();
            item.transform.parent = _targetRoot.transform;
            item.Show();
        }

        // Both new and reused items get Initialize before being tracked as active.
        item.Initialize();
        _itemList.Add(item);
        return item;
    }

    /// <summary>
    /// Tracks an item created elsewhere so a later release pools it; null is ignored.
    /// </summary>
    public void AddItem(T t)
    {
        if (t == null)
        {
            return;
        }
        _itemList.Add(t);
    }

    public void RemoveActiveItem(T t)
    {
        if (t == null)
        {
            return;
        }

        // Items that are not active are ignored, so releasing the same item twice does not queue
        // it twice.
        bool success = _itemList.Remove(t);
        if (!success)
        {
            return;
        }

        t.Initialize();
        t.Hide();
        if (_poolRoot != null)
        {
            t.transform.parent = _poolRoot;
        }

        _poolQueue.Enqueue(t);
    }
}
