/// <summary>
/// Protocol record; GoalRewardPropertySerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct GoalRewardProperty
{
    public uint ID;
    public byte Level;
}
