/// <summary>
/// Receiving counterpart of PlayerGuildProperty, with the same fields in the same order; the owner
/// sees them (channel mask 2).
/// </summary>
public class PlayerGuildReceiveProperty : PlayerComponentReceiveProperty
{
    /// <summary>
    /// Level and GuildID are created here, before the constructor registers them.
    /// </summary>
    public ViReceiveDataInt16 Level = new ViReceiveDataInt16();
    public ViReceiveDataUInt64 GuildID = new ViReceiveDataUInt64();

    /// <summary>
    /// Reserves the two slots counted in SIZE, registers Level and then GuildID into them, then
    /// reserves the index count.
    /// </summary>
    public PlayerGuildReceiveProperty()
    {
        ReservePropertySize(SIZE);
        Level.RegisterTo(2, this);
        GuildID.RegisterTo(2, this);
        ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
    }

    /// <summary>
    /// 0 from the base plus Level and GuildID gives 2. A new field must also be registered,
    /// started, ended and cleared.
    /// </summary>
    public static new readonly int SIZE = PlayerComponentReceiveProperty.SIZE + 2;
    /// <summary>
    /// No index properties are added here, so the count stays at the base's 0.
    /// </summary>
    public static new readonly int INDEX_PROPERTY_COUNT = PlayerComponentReceiveProperty.INDEX_PROPERTY_COUNT;

    /// <summary>
    /// The base runs first, then Level and GuildID take the same mask and stream in turn; swapping
    /// them would change the read order.
    /// </summary>
    public override void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        base.StartProperty(channelMask, IS, entity);
        Level.Start(channelMask, IS, entity);
        GuildID.Start(channelMask, IS, entity);
    }

    /// <summary>
    /// Ends the base first, then the fields, in StartProperty's order.
    /// </summary>
    public override void EndProperty(ViEntity entity)
    {
        base.EndProperty(entity);
        Level.End(entity);
        GuildID.End(entity);
    }

    /// <summary>
    /// Clears the base first, then both fields.
    /// </summary>
    public override void Clear()
    {
        base.Clear();
        Level.Clear();
        GuildID.Clear();
    }
}
