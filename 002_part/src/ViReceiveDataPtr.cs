/// <summary>
/// Slot holding an optional record; its start and update forms are ViNormalDataPtr's (flag byte,
/// then the record when set). It converts to ViNormalDataPtr&lt;T&gt; implicitly.
/// </summary>
public class ViReceiveDataPtr<T> : ViReceiveDataNode
{
    private ViNormalDataPtr<T> _ptr;

    public bool HasValue { get { return _ptr.HasValue; } }

    /// <summary>
    /// The record, or T's default when empty.
    /// </summary>
    public T Data { get { return _ptr.Data; } }

    public static implicit operator ViNormalDataPtr<T>(ViReceiveDataPtr<T> data)
    {
        return data._ptr;
    }

    public override int GetSize()
    {
        return 1;
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        _Register(channelMask, property);
    }

    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        if (_Match(channel))
        {
            _ptr.Load(IS);
        }
    }

    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        if (_Match(channelMask))
        {
            _ptr.Load(IS);
        }
    }

    public override void Update(byte channel, ViIStream IS, ViEntity entity)
    {
        ViNormalDataPtr<T> oldValue = _ptr;
        _ptr.Load(IS);
        _OnUpdated(channel, oldValue);
    }

    public override void Clear()
    {
        _ptr = new ViNormalDataPtr<T>();
        base.Clear();
    }
}
