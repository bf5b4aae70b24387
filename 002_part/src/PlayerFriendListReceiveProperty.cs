/// <summary>
/// Receive root of the friend list component: the friends by player ID and the pending friend
/// invitations, seen by the owner (channel mask 2).
/// </summary>
public class PlayerFriendListReceiveProperty : PlayerComponentReceiveProperty
{
    /// <summary>
    /// Friend records keyed by a ulong ID; the two lists are created here so the constructor can
    /// register them.
    /// </summary>
    public ViReceiveDataDictionary<ulong, ReceiveDataFriendProperty, FriendProperty> FriendPropertyList = new ViReceiveDataDictionary<ulong, ReceiveDataFriendProperty, FriendProperty>();
    public ViReceiveDataArray<ReceiveDataFriendInvitorProperty, FriendInvitorProperty> FriendInvitorList = new ViReceiveDataArray<ReceiveDataFriendInvitorProperty, FriendInvitorProperty>();

    /// <summary>
    /// Reserves SIZE slots before registering and reserves the index count afterwards; the two
    /// RegisterTo calls fill the two slots that SIZE counts.
    /// </summary>
    public PlayerFriendListReceiveProperty()
    {
        ReservePropertySize(SIZE);
        FriendPropertyList.RegisterTo(2, this);
        FriendInvitorList.RegisterTo(2, this);
        ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
    }

    /// <summary>
    /// 0 from the base plus this class's two fields gives 2. Adding a field means raising this
    /// number and registering, starting, ending and clearing the new field.
    /// </summary>
    public static new readonly int SIZE = PlayerComponentReceiveProperty.SIZE + 2;
    /// <summary>
    /// No index properties are added here, so the count stays at the base's 0.
    /// </summary>
    public static new readonly int INDEX_PROPERTY_COUNT = PlayerComponentReceiveProperty.INDEX_PROPERTY_COUNT;

    /// <summary>
    /// The base runs first, then each list takes the same channel mask and stream in declaration
    /// order, so the read order matches registration.
    /// </summary>
    public override void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        base.StartProperty(channelMask, IS, entity);
        FriendPropertyList.Start(channelMask, IS, entity);
        FriendInvitorList.Start(channelMask, IS, entity);
    }

    /// <summary>
    /// Finishes the base first, then each list, in the same order as StartProperty.
    /// </summary>
    public override void EndProperty(ViEntity entity)
    {
        base.EndProperty(entity);
        FriendPropertyList.End(entity);
        FriendInvitorList.End(entity);
    }

    /// <summary>
    /// Empties the base first, then both lists, in the same order as StartProperty.
    /// </summary>
    public override void Clear()
    {
        base.Clear();
        FriendPropertyList.Clear();
        FriendInvitorList.Clear();
    }
}
