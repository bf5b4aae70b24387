/// <summary>
/// Generic party base that owns a typed receive property taken from ViReceivePropertyCache.
/// StartProperty allocates, registers and fills it; updates are forwarded to it; ClearProperty
/// returns it to the cache.
/// </summary>
public class PartyEx<TProperty> : PartyInterface
    where TProperty : PartyInterfaceReceiveProperty, new()
{
    /// <summary>
    /// Static fields are separate for each closed generic type, so each TProperty has its own
    /// create and destroy lists.
    /// </summary>
    public static ViEventList CreateEvent = new ViEventList();
    public static ViEventList DestroyEvent = new ViEventList();

    private TProperty _property;
    public new TProperty Property { get { return _property; } }

    public void StartProperty(ushort channelMask, ViIStream IS)
    {
        _property = ViReceivePropertyCache<TProperty>.Alloc();


        SetProperty(_property);

        _property.StartProperty(channelMask, IS, this);
    }

    public void EndProperty()
    {
        _property.EndProperty(this);
    }

    public void ClearProperty()
    {
        ViReceivePropertyCache<TProperty>.Free(_property);
        _property = null;
    }

    public void OnPropertyUpdate(byte channel, ViIStream IS)
    {
        _property.OnPropertyUpdate(channel, IS, this);
    }
}
