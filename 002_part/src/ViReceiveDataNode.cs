/// <summary>
/// A node of a received property tree. Records (ReceiveData*Property) hold child nodes; slots
/// (leaves, arrays, dictionaries, pointers) register with the property that routes their updates.
/// A node is itself a ViReceiveProperty: a record that is an element of an array or dictionary
/// registers its leaves with itself (StartByArray), so an update of one element is addressed by
/// the element's own slot numbers. When a slot changes, its CallbackList and those of all its
/// Parents are invoked with (channel, changed node, old value).
/// </summary>
public class ViReceiveDataNode : ViReceiveProperty
{
    public static readonly int SIZE = 0;

    public ViReceiveDataNode Parent;
    public ViEventAsynList CallbackList = new ViEventAsynList();

    private ushort _channelMask;

    public virtual int GetSize()
    {
        return SIZE;
    }

    /// <summary>
    /// Reads the node's values when it is sent on channel (bit 1 &lt;&lt; channel of the masks).
    /// </summary>
    public virtual void Start(byte channel, ViIStream IS, ViEntity entity)
    {
    }

    /// <summary>
    /// Reads the node's values when its mask shares a bit with channelMask.
    /// </summary>
    public virtual void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
    }

    public virtual void End(ViEntity entity)
    {
    }

    /// <summary>
    /// Drops the attached callbacks; subclasses also reset their values.
    /// </summary>
    public override void Clear()
    {
        CallbackList.Clear();
    }

    /// <summary>
    /// Called on a new element of an array or dictionary: it registers its slots with itself.
    /// </summary>
    public virtual void StartByArray()
    {
    }

    /// <summary>
    /// Applies the update of this slot that follows in IS.
    /// </summary>
    public virtual void Update(byte channel, ViIStream IS, ViEntity entity)
    {
    }

    protected void _Register(ushort channelMask, ViReceiveProperty property)
    {
        _channelMask = channelMask;
        property.AddProperty(this);
    }

    protected bool _Match(byte channel)
    {
        return (_channelMask & (1 << channel)) != 0;
    }

    protected bool _Match(ushort channelMask)
    {
        return (_channelMask & channelMask) != 0;
    }

    protected void _OnUpdated(byte channel, object oldValue)
    {
        for (ViReceiveDataNode node = this; node != null; node = node.Parent)
        {
            node.CallbackList.Invoke<ViReceiveDataNode, object>(channel, this, oldValue);
        }
    }
}
