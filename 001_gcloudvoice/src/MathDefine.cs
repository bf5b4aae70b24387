/// <summary>
/// Index constants.
/// </summary>
public enum MathDefine
{
    ARRAY_0 = 0,
}
