/// <summary>
/// Receive root of the mailbox component: its mail list, seen by the owner (channel mask 2).
/// </summary>
public class PlayerMailboxReceiveProperty : PlayerComponentReceiveProperty
{
    /// <summary>
    /// Every method below handles MailList after the base class's fields.
    /// </summary>
    public ViReceiveDataArray<ReceiveDataMailProperty, MailProperty> MailList = new ViReceiveDataArray<ReceiveDataMailProperty, MailProperty>();

    /// <summary>
    /// The base constructor has already run, so the base fields register first. This level then
    /// reserves its SIZE slots, lets MailList register itself on channel mask 2, and reserves the
    /// index-property count.
    /// </summary>
    public PlayerMailboxReceiveProperty()
    {
        ReservePropertySize(SIZE);
        MailList.RegisterTo(2, this);
        ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
    }

    /// <summary>
    /// The base's slot count plus one for MailList.
    /// </summary>
    public static new readonly int SIZE = PlayerComponentReceiveProperty.SIZE + 1;
    /// <summary>
    /// MailList adds no index properties, so the base count is kept unchanged.
    /// </summary>
    public static new readonly int INDEX_PROPERTY_COUNT = PlayerComponentReceiveProperty.INDEX_PROPERTY_COUNT;

    /// <summary>
    /// Base fields start before MailList, the same order in which they were registered.
    /// </summary>
    public override void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        base.StartProperty(channelMask, IS, entity);
        MailList.Start(channelMask, IS, entity);
    }

    public override void EndProperty(ViEntity entity)
    {
        base.EndProperty(entity);
        MailList.End(entity);
    }

    public override void Clear()
    {
        base.Clear();
        MailList.Clear();
    }
}
