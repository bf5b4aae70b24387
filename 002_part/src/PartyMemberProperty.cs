/// <summary>
/// Protocol record; PartyMemberPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct PartyMemberProperty
{
    public PlayerIdentificationProperty Identification;
    public byte Ready;
    public byte AutoReady;
    public uint Icon;
    public short Level;
}
