/// <summary>
/// Typed player-component base. StartProperty takes a TProperty from ViReceivePropertyCache, shares
/// it with the base class and fills it from the stream. Later updates are forwarded to it,
/// EndProperty ends it, and ClearProperty returns it to the cache and nulls the field.
/// </summary>
public class PlayerComponentEx<TProperty> : PlayerComponent
    where TProperty : PlayerComponentReceiveProperty, new()
{
    public static ViEventList CreateEvent = new ViEventList();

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
