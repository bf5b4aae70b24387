/// <summary>
/// Marks an effect as good or bad, with NONE at zero.
/// </summary>
public enum EffectSign
{
    NONE = 0,
    GOOD = 1,
    BAD = 2,
}
