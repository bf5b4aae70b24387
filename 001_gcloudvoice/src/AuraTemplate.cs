/// <summary>
/// Aura template kinds; RADIATE_EX aliases AREA at 6, and SUP at 7 is one past the last.
/// </summary>
public enum AuraTemplate
{
    NONE = 0,
    BASE = 1,
    VALUE_MOD = 2,
    VALUE_TICK = 3,
    RADIATE = 4,
    SUCKBLOOD = 5,
    AREA = 6,
    RADIATE_EX = AREA,
    SUP = 7,
}
