/// <summary>
/// Protocol record; GoalPropertySerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct GoalProperty
{
    public int Value;
    public GoalStateArrayProperty StateList;
}
