/// <summary>
/// Protocol record; PartyInvitorPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct PartyInvitorProperty
{
    public ulong PartyID;
    public PlayerIdentificationProperty Leader;
}
