/// <summary>
/// Kind of a skill slot's cooling notice: a cooling time or a state that keeps it unusable.
/// </summary>
public enum SkillCoolingType
{
    CoolingTimeType = 0,
    StateType = 1,
}
