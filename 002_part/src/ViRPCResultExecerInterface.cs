/*
 * Tracks a pending remote call by ID. Start stores a typed callback and links the object into a
 * caller-supplied list, and Active reports whether it is still linked. OnResult hands the callback
 * a deserialized value and OnException hands it default(TResult); either way the object is
 * unlinked first.
 */
using System;

public class ViRPCResultExecerInterface
{
    private UInt32 _ID;
    public UInt32 ID { get { return _ID; } }
    public bool Active { get { return _attachNode.IsAttach(); } }

    private ViDoubleLinkNode2<ViRPCResultExecerInterface> _attachNode= new ViDoubleLinkNode2<ViRPCResultExecerInterface>();
    public ViRPCResultExecerInterface()
    {
    }
    protected void Attach(UInt32 ID,ViDoubleLink2< ViRPCResultExecerInterface> list)
    {
        _ID = ID;
        _attachNode.Data = this;
        list.PushBack(_attachNode);
    }
    virtual public void End()
    {
        _attachNode.Data = null;
        _attachNode.Detach();
    }
    virtual public void OnResult(ViIStream kIS)
    {
            
    }
    virtual public void OnException()
    {

    }
}
public class ViRPCResultExecer<TResult> : ViRPCResultExecerInterface
{
    public delegate void DeleOnResult(TResult result);
    private TResult _result;
    private DeleOnResult _callback = null;
    public ViRPCResultExecer()
    {

    }
    override public void OnResult(ViIStream kIS)
    {
        ViSerializer<TResult>.Read(kIS, out _result);
        this.Result(_result);
    }
    override public void OnException()
    {
        Result(default(TResult));
    }
    override public void End()
    {
        base.End();
        _result = default(TResult);
        _callback = null;
    }
    public void Start(DeleOnResult callback, UInt32 ID,ViDoubleLink2<ViRPCResultExecerInterface> list)
    {
        _callback = callback;
        base.Attach(ID, list);
    }
    private void Result(TResult result)
    {
        // Unlinks the object and clears the stored callback before invoking it, so a callback that
        // calls Start on this object again keeps its new callback. A later result finds no
        // callback and is dropped.
        base.End();
        DeleOnResult callback_ = _callback;
        _callback = null;
        if (callback_ != null)
        {
            callback_(result);
        }
    }
}
