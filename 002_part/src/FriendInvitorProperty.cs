/// <summary>
/// Protocol record; FriendInvitorPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct FriendInvitorProperty
{
    public PlayerIdentificationProperty Identification;
    public short Level;
}
