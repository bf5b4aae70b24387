/*
 * Collects one agent's event subscriptions as EventNodeAgent objects. The Add methods wrap a
 * callback either in a unit-event node bound to Self's or ViewDetector's EventHandler, or in an
 * Int32 property notifier, and store it unregistered. RestRegister, Active and Destory then fan
 * out to every stored node. Init must run before the two unit-event Add methods, which read
 * _agent.Self.
 */
using System;
using System.Collections.Generic;

public class AiEventAgent
{
    /// <summary>
    /// Only Add calls touch this list, so nodes stay listed even after Destory.
    /// </summary>
    private List<EventNodeAgent> EventNodeList = new List<EventNodeAgent>();

    private GameUnitAgent _agent;

    public AiEventAgent()
    {
    }

    public void Init(GameUnitAgent agent)
    {
        this._agent = agent;
    }

    /// <summary>
    /// The node hooks into Self.EventHandler only on a later RestRegister or Active(true).
    /// </summary>
    public void AddSelfUnitEvent(int eventkey, EventCallback0.Delegate func)
    {
        UnityEventNodeAgent item = new UnityEventNodeAgent(eventkey, func, this._agent.Self.EventHandler);
        this.EventNodeList.Add(item);
    }

    public void AddViewDetectorUnitEvent(int eventkey, EventCallback0.Delegate func)
    {
        UnityEventNodeAgent item = new UnityEventNodeAgent(eventkey, func, this._agent.Self.ViewDetector.EventHandler);
        this.EventNodeList.Add(item);
    }

    /// <summary>
    /// Unlike the unit-event methods, this one does not read _agent, so it does not depend on Init.
    /// </summary>
    public void AddInt32PropertyEvent(Int32PropertyEx type, ViFramEndCallback2<int, int>.Callback notifyCB)
    {
        PropertyEventNodeAgent item = new PropertyEventNodeAgent(type, notifyCB);
        this.EventNodeList.Add(item);
    }

    /// <summary>
    /// Registers every node directly, bypassing the Active guard, whatever each node's current
    /// state.
    /// </summary>
    public void RestRegister()
    {
        foreach (EventNodeAgent current in this.EventNodeList)
        {
            current.RestRegister();
        }
    }

    public void Active(bool active)
    {
        foreach (EventNodeAgent current in this.EventNodeList)
        {
            current.Active(active);
        }
    }

    public void Destory()
    {
        foreach (EventNodeAgent current in this.EventNodeList)
        {
            current.Destory();
        }
    }
}
internal class EventNodeAgent
{
    protected bool _active;

    public EventNodeAgent()
    {
    }

    public virtual void Init()
    {
    }

    public virtual void RestRegister()
    {
    }

    public virtual void Cancel()
    {
    }

    /// <summary>
    /// Returns early when the node is already in the requested state, so Active(true) twice
    /// registers once. True registers and false cancels.
    /// </summary>
    public virtual void Active(bool active)
    {
        if (this._active == active)
        {
            return;
        }
        if (active)
        {
            this.RestRegister();
        }
        else
        {
            this.Cancel();
        }
    }

    public virtual void Destory()
    {
    }
}
internal class UnityEventNodeAgent : EventNodeAgent
{
    private int _eventKey;

    private EventCallback0.Delegate _func;

    private EventHandler _eventhandler;

    private EventNode _eventNode;

    public UnityEventNodeAgent(int eventKey, EventCallback0.Delegate func, EventHandler eventhandler)
    {
        this._eventKey = eventKey;
        this._func = func;
        this._eventhandler = eventhandler;
        this.Init();
    }

    public override void Init()
    {
        // Allocated once and reused: RestRegister registers this same node under _eventKey and
        // Cancel detaches it, so toggling Active creates no new node.
        this._eventNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(this._func));
    }

    public override void RestRegister()
    {
        this._eventhandler.Register(this._eventKey, this._eventNode);
        this._active = true;
    }

    public override void Cancel()
    {
        this._eventNode.Detach();
        this._active = false;
    }

    public override void Destory()
    {
        // Detaches the node and drops the handler, callback and key, but leaves _active unchanged.
        this._eventNode.Detach();
        this._eventhandler = null;
        this._func = null;
        this._eventKey = 0;
    }
}
internal class PropertyEventNodeAgent : EventNodeAgent
{
    private Int32PropertyEx _type;

    private ViFramEndCallback2<int, int>.Callback _notifyCB;

    private Int32PropertyNotifier _eventNode;

    public PropertyEventNodeAgent(Int32PropertyEx type, ViFramEndCallback2<int, int>.Callback notifyCB)
    {
        this._type = type;
        this._notifyCB = notifyCB;
        this.Init();
    }

    public override void Init()
    {
        // A single notifier reused across Register and Detach cycles, like the event node in
        // UnityEventNodeAgent.
        this._eventNode = new Int32PropertyNotifier(false, this._notifyCB);
    }

    public override void RestRegister()
    {
        this._type.Register(this._eventNode);
        this._active = true;
    }

    public override void Cancel()
    {
        this._eventNode.Detach();
        this._active = false;
    }

    public override void Destory()
    {
        this._eventNode.Detach();
        this._notifyCB = null;
        this._type = null;
    }
}
