/// <summary>
/// Protocol record; GuildApplyPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildApplyProperty
{
    public PlayerIdentificationProperty Identification;
    public short Level;
}
