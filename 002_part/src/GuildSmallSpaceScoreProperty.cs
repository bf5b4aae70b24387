/// <summary>
/// Protocol record; GuildSmallSpaceScorePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildSmallSpaceScoreProperty
{
    public ulong ID;
    public long Score;
}
