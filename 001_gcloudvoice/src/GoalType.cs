/// <summary>
/// Kind of a goal (GoalStruct.Type); the values come from the goal table.
/// </summary>
public enum GoalType
{
}
