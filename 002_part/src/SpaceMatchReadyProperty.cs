/// <summary>
/// Protocol record; SpaceMatchReadyPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct SpaceMatchReadyProperty
{
    public PlayerIdentificationProperty Identification;
    public uint Icon;
    public byte Ready;
    public byte State;
}
