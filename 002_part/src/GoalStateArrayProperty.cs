/// <summary>
/// Protocol record; GoalStateArrayPropertySerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct GoalStateArrayProperty
{
    public GoalStateProperty E0;
    public GoalStateProperty E1;
    public GoalStateProperty E2;

    /// <summary>
    /// Always 3, one for each of the fields E0, E1 and E2.
    /// </summary>
    public static readonly int Length = 3;
    public int GetLength() { return Length; }

    /// <summary>
    /// Maps index 0, 1 and 2 to E0, E1 and E2. It is read-only and returns the element by value.
    /// </summary>
    public GoalStateProperty this[int index]
    {
        get
        {
            switch (index)
            {
                case 0: return E0;
                case 1: return E1;
                case 2: return E2;
                // An index outside 0 to 2, such as 3 or -1, logs an error and returns E0 instead
                // of throwing.
                default:
                    ViDebuger.Error("GoalStateArrayProperty: no element " + index);
                    return E0;
            }
        }
    }
}
