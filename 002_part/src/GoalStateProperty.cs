/// <summary>
/// Protocol record; GoalStatePropertySerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct GoalStateProperty
{
    public long CompleteTime1970;
    public byte State;
}
