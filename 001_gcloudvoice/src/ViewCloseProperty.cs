/*
 * Holds a list of close listeners. Attach adds a synchronous or asynchronous callback, Execute
 * invokes every attached one, and End clears them all.
 */
using UnityEngine;

public class ViewCloseProperty
{
    ViEventList _eventClosed = new ViEventList();

    public virtual void Execute()
    {
        _eventClosed.Invoke();
    }
    public virtual void End()
    {
        _eventClosed.Clear();
    }
    public virtual void Attach(ViAsynCallback cb, ViAsynCallback.Callback func)
    {
        _eventClosed.Attach(cb, func);
    }
    public virtual void Attach(ViCallback cb, ViCallback.Callback func)
    {
        _eventClosed.Attach(cb, func);
    }
}
