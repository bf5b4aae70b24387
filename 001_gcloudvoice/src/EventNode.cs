/*
 * Event dispatch built on intrusive ref lists. An EventNode owns one callback plus a list node
 * that points back to it, an EventNodeList is an ordered chain of such nodes, and EventHandler
 * keeps one lazily created list per integer event ID in a fixed-size array. Register links a node
 * into the list for its ID; Notify walks that list, handing the parameter to each callback and
 * then executing it. Detaching or destroying a node unlinks it, and EventNodeMaker creates and
 * releases nodes.
 */
using UnityEngine;
using System;

public class EventParam
{
    public int ID;
}

/// <summary>
/// 事件节点
/// </summary>
public class EventNode : ViDeletableInterface
{
    ViRefNode2<EventNode> _refNode;
    EventCallbackInterface _callback;

    public EventNode()
    {
        // The list node carries this EventNode as its data, which is how Notify gets from a link
        // back to the node.
        _refNode = ViRefNodeMaker<EventNode>.Alloc(this);
    }
    public EventNode(EventCallbackInterface callback)
    {
        _callback = callback;
        _refNode = ViRefNodeMaker<EventNode>.Alloc(this);
    }
    public ViRefNode2<EventNode> Node
    {
        get { return _refNode; }
    }
    public void Destroy()
    {
        // Releases the list link first, then destroys the owned callback through ViDeleter.
        ViRefNodeMaker<EventNode>.DeAlloc(ref _refNode);
        ViDeleter.Destroy(_callback);
    }

    public void SetCallback(EventCallbackInterface callback)
    {
        // The previous callback is destroyed before being replaced, since the node owns whatever
        // callback it holds.
        if (_callback!=null)
        {
            _callback.Destroy();
        }
        _callback = callback;
    }

    public void Param(EventParam param)
    {
        if (_callback!=null)
        {
            _callback.Param(param);
        }
    }
    public void Exec()
    {
        if (_callback != null)
        {
            _callback.Exec();
        }
    }
    /// <summary>
    /// 移除
    /// </summary>
    public void Detach()
    {
        // Unlinks the node from whatever list holds it, then detaches the callback as well.
        _refNode.Detach();

        if (_callback != null)
        {
            _callback.Detach();
        }
    }
};

/// <summary>
/// 节点列表
/// </summary>
public class EventNodeList : ViDeletableInterface
{
    // 节点顺序列表
    private ViRefList2<EventNode> _nodeList = new ViRefList2<EventNode>();

    public EventNodeList()
    {
    }
    public ViRefList2<EventNode> NodeList
    {
        get { return _nodeList; }
    }
    /// <summary>
    /// 注册事件节点
    /// </summary>
    /// <param name="node"></param>
    public void Register(ViRefNode2<EventNode> node)
    {
        _nodeList.Push(node);
    }
    public void Destroy()
    {
        // Same as Clear: links are dropped but the nodes themselves are not destroyed.
        _nodeList.Clear();
    }
    /// <summary>
    /// 清除节点
    /// </summary>
    public void Clear()
    {
        _nodeList.Clear();
    }
    /// <summary>
    /// 消息广播
    /// </summary>
    public void Notify(EventParam param)
    {
        _nodeList.BeginIterator();
        while (!_nodeList.IsEnd())
        {
            // The walk advances before calling out, so a callback that detaches its own node does
            // not break the iteration.
            var curNode = _nodeList.CurrentNode;
            _nodeList.Next();

            EventNode node = curNode.Data;
            // Param comes before Exec, so each callback sees the current notification's parameter
            // when it runs.
            node.Param(param);
            node.Exec();
        }
    }
};
/// <summary>
/// 事件处理对象
/// </summary>
public class EventHandler : ViDeletableInterface
{
    // 事件回调链表
    private EventNodeList[] _eventCallbacks = null;

    /// <summary>
    /// When false, Notify returns without calling anything; registration is unaffected.
    /// </summary>
    private bool _active = true;

    public EventHandler(int size)
    {
        // size fixes the valid IDs to 0..size-1; Register, Notify and Clear ignore IDs outside
        // that range.
        _eventCallbacks = new EventNodeList[size];
    }
    /// <summary>
    /// 事件开关
    /// </summary>
    public bool Active
    {
        get { return _active; }
        set { _active = value; }
    }
    /// <summary>
    /// 销毁
    /// </summary>
    public void Destroy()
    {
        for (int i = 0; i < _eventCallbacks.Length; ++i)
        {
            Destroy(i);
        }
        // After this Notify returns early, but Register and Clear read the array's length and must
        // not be called.
        _eventCallbacks = null;
    }
    /// <summary>
    /// 销毁
    /// </summary>
    private void Destroy(int eventID)
    {
        if (!IsEvent(eventID))
        {
            return;
        }
        EventNodeList nodeHandler = _eventCallbacks[eventID];
        if (nodeHandler != null)
        {
            nodeHandler.Destroy();
        }
    }

    private bool IsEvent(int eventID)
    {
        return eventID >= 0 && eventID < _eventCallbacks.Length;
    }
    /// <summary>
    /// 广播事件
    /// </summary>
    /// <param name="eventID"></param>
    /// <param name="param"></param>
    public void Notify(int eventID, EventParam param = null)
    {
        if (!_active)
        {
            return;
        }
        if (_eventCallbacks == null || !IsEvent(eventID))
        {
            return;
        }
        EventNodeList nodeHandler = _eventCallbacks[eventID];
        if (nodeHandler != null)
        {
            nodeHandler.Notify(param);
        }
    } 
    /// <summary>
    /// uint IDs are cast to int; values above int.MaxValue become negative and are ignored.
    /// </summary>
    public void Notify(uint eventID, EventParam param) { Notify((int)eventID, param); }
    public void Register(uint eventID, EventNode callback) { Register((int)eventID, callback); }
    /// <summary>
    /// 设置事件回调接口对象
    /// </summary>
    /// <param name="eventID"></param>
    /// <param name="callback"></param>
    public void Register(int eventID, EventNode callback)
    {
        if (!IsEvent(eventID))
        {
            return;
        }
        EventNodeList nodeHandler = _eventCallbacks[eventID];
        // The list for an ID is created only on its first registration, so IDs never registered
        // cost nothing.
        if (nodeHandler == null)
        {
            nodeHandler = new EventNodeList();
            nodeHandler.Register(callback.Node);
            _eventCallbacks[eventID] = nodeHandler;
        }
        else
        {
            nodeHandler.Register(callback.Node);
        }
    }

    public void Clear()
    {
        for (int i = 0; i < _eventCallbacks.Length; ++i)
        {
            Clear(i);
        }
    }
    /// <summary>
    /// 清理节点
    /// </summary>
    /// <param name="eventID"></param>
    private void Clear(int eventID)
    {
        if (!IsEvent(eventID))
        {
            return;
        }
        EventNodeList nodeHandler = _eventCallbacks[eventID];
        if (nodeHandler != null)
        {
            nodeHandler.Clear();
        }
    }
};


public class EventNodeMaker
{
    public static EventNode Alloc()
    {
        return new EventNode();
    }
    public static EventNode Alloc(EventCallbackInterface callback)
    {
        return new EventNode(callback);
    }
    public static void DeAlloc(ref EventNode node)
    {
        // A null node is a no-op; otherwise the node is destroyed and the caller's reference set
        // to null.
        if (node!=null)
        {
            node.Destroy();
            node = null;
        }
    }
}
