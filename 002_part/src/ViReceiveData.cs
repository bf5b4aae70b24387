/// <summary>
/// Leaf slot of a received property tree holding one scalar. Its start and update forms are the
/// value as ViSerializer&lt;T&gt; writes it; it converts to T implicitly.
/// </summary>
public class ViReceiveData<T> : ViReceiveDataNode
{
    private T _value;

    public T Value { get { return _value; } }

    public static implicit operator T(ViReceiveData<T> data)
    {
        return data._value;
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
            ViSerializer<T>.Read(IS, out _value);
        }
    }

    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        if (_Match(channelMask))
        {
            ViSerializer<T>.Read(IS, out _value);
        }
    }

    public override void Update(byte channel, ViIStream IS, ViEntity entity)
    {
        T oldValue = _value;
        ViSerializer<T>.Read(IS, out _value);
        _OnUpdated(channel, oldValue);
    }

    public override void Clear()
    {
        _value = default(T);
        base.Clear();
    }

    public override string ToString()
    {
        return (_value == null) ? string.Empty : _value.ToString();
    }
}
