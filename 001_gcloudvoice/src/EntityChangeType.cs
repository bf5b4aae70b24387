/// <summary>
/// Kinds of entity change: shape shift or skill state.
/// </summary>
public enum EntityChangeType
{
    None = 0,
    ShapeShift = 1,
    SkillState = 2,
}
