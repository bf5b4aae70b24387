/// <summary>
/// Sign of a value an aura applies, read from its EffectSign: a bad effect takes the value away.
/// </summary>
public enum UnitPropertyValueSign
{
    MINUS = (int)EffectSign.BAD,
}
