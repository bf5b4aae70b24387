/*
 * Holds open listeners. Attach adds a synchronous or asynchronous callback, Execute invokes them
 * all, End clears them, and EventOpened exposes the list itself.
 */
using UnityEngine;

public class ViewOpenProperty
{
    ViEventList _eventOpened = new ViEventList();

    public ViEventList EventOpened
    {
        get { return _eventOpened; }
    }


    public virtual void Execute()
    {
        _eventOpened.Invoke();
    }
    public virtual void End()
    {
        _eventOpened.Clear();
    }
    public virtual void Attach(ViAsynCallback cb, ViAsynCallback.Callback func)
    {
        _eventOpened.Attach(cb, func);
    }
    public virtual void Attach(ViCallback cb, ViCallback.Callback func)
    {
        _eventOpened.Attach(cb, func);
    }
}
