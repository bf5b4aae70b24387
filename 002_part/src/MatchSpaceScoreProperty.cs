/// <summary>
/// Protocol record; MatchSpaceScorePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct MatchSpaceScoreProperty
{
    public uint Space;
    public int AverageScore;
}
