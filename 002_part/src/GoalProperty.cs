/// <summary>
/// Protocol record; GoalPropertySerializer (I6C.cs) writes and reads its fields in this order.
/// </summary>
public struct GoalProperty
{
    public int Value;
    public GoalStateArrayProperty StateList;
}
